namespace WMS
{
    /// <summary>
    /// wygenerowane ze strony http://wms.gdos.gov.pl/geoserver/web/wicket/bookmarkable/org.geoserver.ows.ServiceDescriptionPage
    /// </summary>
    internal class WMSgdos : WMSServer
    {
        /// <summary>
        /// Fixed server address; request parameters are appended after it.
        /// </summary>
        internal WMSgdos() : base("http://wms.gdos.gov.pl/geoserver/wms")
        {

        }
    }
}

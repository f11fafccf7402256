namespace WMS
{
    /// <summary>
    /// Fixed server address; request parameters are appended after it.
    /// </summary>
    public class WMSGeoportal: WMSServer
    {
        /// <summary>
        /// Udostępnia usługi widoku sieżowego SOZO
        /// </summary>
        public WMSGeoportal():base("http://mapy.geoportal.gov.pl/wss/service/img/guest/SOZO/MapServer/WMSServer")
        {

        }
    }
}

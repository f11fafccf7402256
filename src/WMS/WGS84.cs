namespace WMS
{
    /// <summary>
    /// WGS 84 red. pkt.:[lat 0 lon 0]
    /// </summary>
    public class WGS84 : WMSEPSG
    {
        public WGS84(WMSVersion v):base(v)
        {

        }
        /// <summary>
        /// This is the same code that DefaultProjection in WMSCRSs always returns.
        /// </summary>
        public override string EPSG()
        {
            return "4326";
        }
    }
}

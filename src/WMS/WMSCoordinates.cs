/// <summary>
/// Coordinates to Coordinate Reference System (CRS), 
/// and Spatial Reference System (SRS). required
/// </summary>
namespace WMS
{
    public abstract class WMSCoordinates : WMSParam
    {
        private WMSVersion _v;
        public abstract string Tag();
        protected abstract string ver();
        public WMSCoordinates(WMSVersion v)
        {
            _v = v;
        }
        public override string Label()
        {
            // Any version other than 1.3.0, including null, uses the older SRS key.
            return _v is WMS_Ver1_3_0 ? "CRS" : "SRS";
        }
        public override string Value()
        {
            // For example, "CRS:" plus "84" gives "CRS:84".
            return Tag() + ver();
        }


    }
}

namespace WMS
{
    public abstract class WMSEPSG: WMSCoordinates
    {
        public WMSEPSG(WMSVersion v):base(v)
        {

        }
        public override string Tag()
        {
            return "EPSG:";
        }
        protected override string ver()
        {
            return EPSG();
        }
        public int Code { get { return System.Int32.Parse(EPSG()); } }

        public abstract string EPSG();
    }

    public class WMSEPSG_fixed : WMSEPSG
    {
        string _epsg;
        public WMSEPSG_fixed(WMSVersion v, string epsg) : base(v)
        {
            epsg = epsg.Replace(Tag(), "");
            _epsg = epsg;
        }
        public WMSEPSG_fixed(WMSVersion v, DotSpatial.Projections.ProjectionInfo epsg) : base(v)
        {
            string epsg_string = epsg.AuthorityCode.ToString();
            _epsg = epsg_string;
        }
        public override string EPSG() => _epsg;
    }
}

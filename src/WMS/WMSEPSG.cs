/*
 * Coordinate systems written as "EPSG:" plus a code. WMSEPSG_fixed carries any code, given as text
 * or taken from a projection's authority code.
 */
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
        /// <summary>
        /// Parses the code text; non-numeric text throws FormatException.
        /// </summary>
        public int Code { get { return System.Int32.Parse(EPSG()); } }

        public abstract string EPSG();
    }

    public class WMSEPSG_fixed : WMSEPSG
    {
        string _epsg;
        public WMSEPSG_fixed(WMSVersion v, string epsg) : base(v)
        {
            // Strips the EPSG: tag, so "EPSG:3857" stores "3857"; the match is case-sensitive.
            _epsg = epsg.Replace(Tag(), "");
        }
        public WMSEPSG_fixed(WMSVersion v, DotSpatial.Projections.ProjectionInfo epsg) : base(v)
        {
            _epsg = epsg.AuthorityCode.ToString();
        }
        public override string EPSG() => _epsg;
    }
}

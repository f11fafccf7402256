namespace WMS
{
    /// <summary>
    /// ver:  is a WMS version to ensure server and client are able to interpret the same semantics.
    /// </summary>
    public abstract class WMSVersion : WMSParam
    {
        /// <summary>
        /// obowiązkowy
        /// </summary>
        /// <returns></returns>
        public override string Label()
        {
            return "VERSION";
        }
    }
    /// <summary>
    /// Selecting 1.3.0 also switches the coordinate key to CRS and puts Y before X in BBOX.
    /// </summary>
    public class WMS_Ver1_3_0 : WMSVersion
    {
        public override string Value()
        {
            return "1.3.0";
        }
    }
    public class WMS_Ver1_1_0 : WMSVersion
    {
        public override string Value()
        {
            return "1.1.0";
        }
    }
    public class WMS_Ver1_1_1 : WMSVersion
    {
        public override string Value()
        {
            return "1.1.1";
        }
    }
}

/*
 * Request parameters that ToString renders as "LABEL=value", e.g. "VERSION=1.3.0". WMSParam_Txt
 * holds a fixed label and value pair, such as SERVICE=WMS or raw MaxWidth text.
 */
namespace WMS
{
    public abstract class WMSParam
    {
        public abstract string Label();
        public abstract string Value();
        public override string ToString()
        {
            return Label() + "=" + Value();
        }
    }
    public class WMSParam_Txt : WMSParam
    {
        string _label;
        string _value;
        public WMSParam_Txt(string label, string value)
        {
            _label = label;
            _value = value;
        }
        public override string Label()
        {
            return _label;
        }
        public override string Value()
        {
            return _value;
        }
    }
}

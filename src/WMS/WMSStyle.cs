using System.Collections.Generic;

/// <summary>
/// obowiązkowy parametru request, optionalny dplya reszty prócz layers
/// </summary>
namespace WMS
{
    /// <summary>
    /// jak wyglada łajer - styl, pozwala na wybór z geoservera
    /// Map Style. wymagane, ale nie musi istniec, może być pustez
    /// </summary>
    public class WMSStyle
    {
        string _style;
        public WMSStyle(string style) : base()
        {
            _style = style;
        }
        /// <summary>
        /// Every style renders as empty text, which leaves each layer on the server's default
        /// style.
        /// </summary>
        public override string ToString()
        {
            return "";
       
        }
      
    }
    public class WMSStyles:WMSParam
    {
        /// <summary>
        /// Null until the first Add, so an empty collection gives an empty value.
        /// </summary>
        List<WMSStyle> _styles;
        public WMSStyles() : base()
        {
        }
        public int Count
        {
            get { return _styles.Count; }
        }
        public WMSStyle this[int key]
        {
            get
            {
                return _styles[key];
            }
        }
        /// <summary>
        /// A collection that never had styles adds one empty entry, which keeps a slot for its
        /// layer; null adds nothing.
        /// </summary>
        public void Add(WMSStyles styles)
        {
            if (styles == null) return;
            if(styles._styles==null)
            {
                Add("");
                return;
            }
            foreach (var s in styles._styles)
                Add(s);
        }
        public void Add(WMSStyle style)
        {
            if (_styles == null) _styles = new List<WMSStyle>();
            _styles.Add(style);
        }
        public void Add(string style)
        {
            Add(new WMSStyle(style));
        }
        
      
        public override string Label()
        {
            return "STYLES";
        }
        /// <summary>
        /// "Style Name for each layer to be displayed. If blank the server’s default style will be used except 
        /// it shall default to the default style " (s.38)
        /// </summary>
        /// <returns></returns>
        public override string Value()
        {
            // Entries are joined by commas; since each entry is empty, three styles give ",".
            if (_styles == null) return "";
            if (_styles.Count == 0) return "";
            
            string res = _styles[0].ToString();
            for (int i = 1; i < _styles.Count; i++)
                res += ","+_styles[i];
            return res;
        }
    }
}

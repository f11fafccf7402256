using Library;
namespace WMS
{
    /// <summary>
    /// prostokąt zawierający zadany region – 4 miary rozdzielone przecinkami 
    /// (BBOX=x_1,y_1,x_2,y_2), gdzie dolny lewy naroznik obszaru ma współrzędne (x_1,y_1), 
    /// a górny prawy (x_2,y_2).
    /// s. 17
    /// </summary>
    public class WMSBBox : WMSParam
    {
        private BBox bBox;
        WMSVersion _ver;
        public WMSBBox(BBox bBox, WMSVersion ver)
        {
            this.bBox = bBox;
            _ver = ver;
        }
        public override string Label()
        {
            return "BBOX";
        }
       /// <summary>
       /// zwraaca BBOX
       /// </summary>
       /// <returns></returns>
        public override string Value()
        {
            // A fixed "." separator keeps numbers culture-independent, since a decimal comma would
            // split a coordinate inside the comma list.
            System.Globalization.NumberFormatInfo fmt = new System.Globalization.NumberFormatInfo();
            fmt.NumberDecimalSeparator = ".";
            // Version 1.3.0 writes Y before X. Example: Min(14,49), Max(24,55) gives "49,14,55,24"
            // for 1.3.0 and "14,49,24,55" for older versions.
            if (_ver is WMS_Ver1_3_0)
                return bBox.Min.Y.ToString(fmt) + "," + bBox.Min.X.ToString(fmt) + "," + bBox.Max.Y.ToString(fmt) + "," + bBox.Max.X.ToString(fmt);
            else
                return bBox.Min.X.ToString(fmt) + "," + bBox.Min.Y.ToString(fmt) + "," + bBox.Max.X.ToString(fmt) + "," + bBox.Max.Y.ToString(fmt);
        }
    }
}

namespace WMS
{
    /// <summary>
    /// Transparency of the background for the image output. Only valid for image output formats that support a background transparency (e.g. GIF). 
    /// Default value is FALSE
    /// </summary>
    public class WMSTransparent : WMSParam
    {
        bool _isTransparent;
        public WMSTransparent(bool isTransparent)
        {
            _isTransparent = isTransparent;
        }
        public override string Label()
        {
            return "TRANSPARENT";
        }
        /// <summary>
        /// Upper-case TRUE or FALSE, because the value is sent literally.
        /// </summary>
        public override string Value()
        {
            if (_isTransparent)
                return "TRUE";
            return "FALSE";
        }
    }
}

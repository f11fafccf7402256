/*
 * Image format with extension "png"; its ToString gives FORMAT=image/png plus the WIDTH and HEIGHT
 * set here.
 */
namespace WMS
{
    /// <summary>
    /// format pliku
    /// </summary>
    public class WMSPng : WMSImage
    {
        public WMSPng() : base()
        {
        }
        public WMSPng(int w, int h) : base(w, h)
        {
        }
        public override string Extension()
        {
            return "png";
        }
    }

}

/*
 * Image format with extension "bmp"; its ToString gives FORMAT=image/bmp plus the WIDTH and HEIGHT
 * set here.
 */
namespace WMS
{
    /// <summary>
    /// format pliku
    /// </summary>
    public class WMSBmp : WMSImage
    {
        public WMSBmp() : base()
        {
        }
        public WMSBmp(int w, int h) : base(w, h)
        {
        }
        public override string Extension()
        {
            return "bmp";
        }
    }
}

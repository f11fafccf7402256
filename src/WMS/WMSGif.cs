/*
 * Image format with extension "gif"; its ToString gives FORMAT=image/gif plus the WIDTH and HEIGHT
 * set here.
 */
namespace WMS
{
    /// <summary>
    /// format pliku
    /// </summary>
    public class WMSGif : WMSImage
    {
        public WMSGif() : base()
        {
        }
        public WMSGif(int w, int h) : base(w, h)
        {
        }
        public override string Extension()
        {
            return "gif";
        }
    }
}

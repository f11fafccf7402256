/*
 * Image format with extension "tiff"; its ToString gives FORMAT=image/tiff plus the WIDTH and
 * HEIGHT set here.
 */
namespace WMS
{
    /// <summary>
    /// format pliku
    /// </summary>
    public class WMSTiff : WMSImage
    {
        public WMSTiff() : base()
        {
        }
        public WMSTiff(int w, int h) : base(w, h)
        {
        }
        public override string Extension()
        {
            return "tiff";
        }
    }
}

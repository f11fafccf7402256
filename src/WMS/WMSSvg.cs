/*
 * Image format with extension "svg+xml"; its ToString gives FORMAT=image/svg+xml plus the WIDTH
 * and HEIGHT set here.
 */
namespace WMS
{
    /// <summary>
    /// format pliku
    /// </summary>
    public class WMSSvg : WMSImage
    {
        public WMSSvg() : base()
        {
        }
        public WMSSvg(int w, int h) : base(w, h)
        {
        }
        public override string Extension()
        {
            return "svg+xml";
        }
    }
}

/*
 * Image format with extension "jpeg"; its ToString gives FORMAT=image/jpeg plus the WIDTH and
 * HEIGHT set here.
 */
namespace WMS
{
    /// <summary>
    /// format pliku
    /// </summary>
    public class WMSJpeg : WMSImage
    {
        public WMSJpeg() : base()
        {
        }
       public WMSJpeg(int w, int h) : base(w, h)
        {
        }
        public override string Extension()
        {
            return "jpeg";
        }
    }
}

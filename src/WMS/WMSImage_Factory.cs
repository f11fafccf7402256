/*
 * Maps a MIME format string to an image type by substring, or returns null when none matches.
 */
namespace WMS
{
    public class WMSImageFactory
    {
        public static WMSImage Create(string format)
        {
            WMSImage res = null;
            // Checked in this order, so a string containing both png and jpeg yields WMSPng.
            if (format.Contains("png")) res = new WMSPng();
            else if (format.Contains("jpeg")) res = new WMSJpeg();
            else if (format.Contains("tiff")) res = new WMSTiff();
            else if (format.Contains("bmp")) res = new WMSBmp();
            else if (format.Contains("gif")) res = new WMSGif();
            else if (format.Contains("svg")) res = new WMSSvg();
            
            return res;
        }


    }
}

/*
 * Base of the output image formats. Value is the extension, and ToString writes the FORMAT, WIDTH
 * and HEIGHT parameters together.
 */
namespace WMS
{
    public abstract class WMSImage : WMSParam
    {
        public int W;
        public int H;
        public WMSImage()
        {
            W = 0; H = 0;
        }
        public WMSImage(int w, int h)
        {
            W = w; H = h;
        }
        public override string ToString()
        {
            // E.g. png at 800×600 gives "FORMAT=image/png&WIDTH=800&HEIGHT=600".
            return Label() + "=image/" + Extension() + "&WIDTH=" + W.ToString() + "&HEIGHT=" + H.ToString();
        }
        public override string Label()
        {
            return "FORMAT";
        }
        public override string Value()
        {
            return Extension();
        }
        /// <summary>
        /// Null or any side below 1 fails, so the parameterless constructor's 0×0 stays invalid
        /// until W and H are set.
        /// </summary>
        internal static bool IsValid(WMSImage image)
        {
            if (image == null) return false;
            if (image.H < 1) return false;
            if (image.W < 1) return false;
            return true;
        }
        public abstract string Extension();
    }
}

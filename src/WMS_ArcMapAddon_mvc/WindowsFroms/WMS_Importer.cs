/*
 * Downloads one WMS map image to a local file. SetParams stores the user's selections and creates
 * a WMS_Map for the output path. Evaluate prints the request URI, shows a wait cursor, downloads
 * with WebClient and stores the outcome in Result. The request rescales the chosen pixel size so
 * the image keeps the aspect ratio of the range.
 */
using System;
using System.Windows.Forms;

namespace WMS
{

    public class WMS_Importer
    {
        public WMS_Map map;
        protected WMS_SelectedParams _wmsparams;

        public Status Result { get; set; }
        public enum Status
        {
            NotInitializedYet,
            OK,
            FailedToDownload,
            FailedToCreateFile,
            FailedToInsert
        }

        /// <summary>
        /// Result stays NotInitializedYet until SetParams supplies parameters.
        /// </summary>
        public WMS_Importer()
        {
            _wmsparams = null;
            map = null;
            Result = Status.NotInitializedYet;
        }

        public WMS_Importer(WMS_SelectedParams selectedParams, string mapsLocalization)
        {
            Result = Status.NotInitializedYet;
            SetParams(selectedParams, mapsLocalization);
        }

        public void SetParams(WMS_SelectedParams selectedParams, string mapsLocalization)
        {
            _wmsparams = selectedParams;
            // Reads the image extension, so selectedParams and its Image must be set. Each call
            // makes a new WMS_Map and therefore a new output file name.
            map = new WMS_Map(mapsLocalization, _wmsparams.Image.Extension());
        }

        public virtual void Evaluate()
        {
            DownloadWillStart();
            Result = Download();
            DownloadComplete();
        }

        /// <summary>
        /// Invalid parameters give NotInitializedYet without touching the network; any
        /// SystemException from the download is printed and gives FailedToDownload.
        /// </summary>
        protected virtual Status Download()
        {
            if (!isInitialized())
                return Status.NotInitializedYet;

            try
            {
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    client.DownloadFile(Request.URI(), map.RasterPath);
                }
            }
            catch (SystemException e)
            {
                WMSPrinter.Print(e);
                return Status.FailedToDownload;
            }
            return Status.OK;
        }

        public WMSRequest Request
        {
            // Built anew on each access from the stored parameters, with the image size rescaled
            // by image().
            get { return new WMSRequest(_wmsparams.Server, version(), _wmsparams.CRS, image(), wmsBBox(), _wmsparams.Layers, styles()); }
        }

        private WMSVersion version()
        {
            return _wmsparams.ServiceVersion;
        }

        private WMSStyles styles()
        {
            return _wmsparams.Styles;
        }

        private Library.BBox Range { get => _wmsparams.Range; }

        /// <summary>
        /// Scales both sides of the range by the same ratio. Example: a 2000 × 1000 range with an
        /// entered 800 × 600 image gives ratio 0.4, so the request asks for 800 × 400.
        /// </summary>
        private WMSImage image()
        {
            double ratio = scaleRatio();
            WMSImage image = _wmsparams.Image;
            image.W = Convert.ToInt32(Range.Width * ratio);
            image.H = Convert.ToInt32(Range.Height * ratio);
            return image;
        }

        private WMSBBox wmsBBox()
        {
            return new WMSBBox(Range, version());
        }

        private void DownloadComplete()
        {
            Cursor.Current = Cursors.Default;
        }

        private void DownloadWillStart()
        {
            WMSPrinter.Print(Request.URI().ToString());
            Cursor.Current = Cursors.WaitCursor;
        }

        private bool isInitialized()
        {
            if (_wmsparams == null)
                return false;

            if (_wmsparams.IsInitialized() == false)
                return false;

            return true;
        }

        /// <summary>
        /// Maps the longer side of the range onto the entered pixel size of that side; when width
        /// and height are equal, the height branch is used.
        /// </summary>
        public double scaleRatio()
        {
            double W = _wmsparams.Image.W;
            double H = _wmsparams.Image.H;
            double rangeWidth = Range.Width;
            double rangeHeight = Range.Height;
            double ratio = 1;

            if (rangeWidth > rangeHeight)
                ratio = W / rangeWidth;
            else
                ratio = H / rangeHeight;

            return ratio;
        }

        public double Width() { return Request.Width(); }
        public double Height() { return Request.Height(); }
    }
}

/*
 * Exposes the capability width and height as read-only numbers for a PropertyGrid, grouped under
 * one category with resource-ID strings as description and display name, and records the given
 * capabilities in a static shared slot.
 */
using System.ComponentModel;

namespace WMS
{
    class WMS_Grid_View
    {
        protected const string WMS_CAT = "_WMS_";
        private WMSCapabilities _capabilities;

        public WMS_Grid_View(WMSCapabilities capabilities)
        {
            _capabilities = capabilities;
            // Every new instance overwrites the static WMS_Capabilities_mem._mem, so it holds
            // whichever capabilities were passed last.
            WMS_Capabilities_mem._mem = capabilities;
        }

        protected const string CRS_DESC = "IDS_Crs_Dscription";
        protected const string CRS_NAME = "IDS_Crs_Name";
        protected const string LAYERS_DESC = "IDS_Layers_Dscription";
        protected const string LAYERS_NAME = "IDS_Layers_Name";
        protected const string FILEFORMAT_DESC = "IDS_File_Dscription";
        protected const string FILEFORMAT_NAME = "IDS_File_Name";
        protected const string WIDTH_DESC = "IDS_Width_Dscription";
        protected const string WIDTH_NAME = "IDS_Width_Name";
        protected const string HEIGHT_DESC = "IDS_Height_Dscription";
        protected const string HEIGHT_NAME = "IDS_Height_Name";

        [Category(WMS_CAT), Description(WIDTH_DESC), DisplayName(WIDTH_NAME)]
        public double Width
        {
            // Returns 0 when the parameter is missing, otherwise parses its text with the current
            // culture; non-numeric text throws FormatException. The empty setter discards edits.
            get { if (_capabilities.Width == null) return 0; else return double.Parse(_capabilities.Width.Value()); }
            set { }
        }

        [Category(WMS_CAT), Description(HEIGHT_DESC), DisplayName(HEIGHT_NAME)]
        public double Height
        {
            get { if (_capabilities.Height == null) return 0; else return double.Parse(_capabilities.Height.Value()); }
            set { }
        }
    }
}

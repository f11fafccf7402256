/*
 * Names the local raster file for one downloaded map and checks whether the download is an XML
 * service exception rather than an image.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace WMS
{

    public class WMS_Map
    {
        private string mapsLocalization;
        private string _rasterPath;

        public WMS_Map(string mapsLocalization, string extension)
        {
            this.mapsLocalization = mapsLocalization;
            this.Extension = extension;
        }

        public string RasterPath
        {
            get
            {
                // The random name in the maps folder is chosen on first access and cached, so the
                // download and every later check use the same file.
                if (!string.IsNullOrEmpty(_rasterPath))
                    return _rasterPath;

                _rasterPath = Library.UserFile.RandomFileName(this.mapsLocalization, this.Extension);
                Library.UserFile.EnsurePathExist(_rasterPath);
                return _rasterPath;
            }
        }

        public string Extension { get; set; }

        /// <summary>
        /// If the file reads through as XML, it is taken as an error response, deleted, and false
        /// is returned. An image fails to parse, and that SystemException, like any other, makes
        /// the result true.
        /// </summary>
        public bool IsValidMap()
        {
            try
            {
                XmlReaderSettings set = new XmlReaderSettings();
                set.DtdProcessing = DtdProcessing.Parse;
                set.ValidationType = ValidationType.DTD;
                set.XmlResolver = null;

                using (XmlReader reader = XmlReader.Create(RasterPath, set))
                {
                    while (reader.Read())
                    {
                        if (reader.Name == "ServiceException")
                        {
                            XNode.ReadFrom(reader);
                            break;
                        }
                    }
                }
                System.IO.File.Delete(RasterPath);
                return false;
            }
            catch (SystemException)
            {
            }
            return true;
        }

    }
}

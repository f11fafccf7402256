using GIS.Model;
using Library;
using System;

namespace WMS
{
    /// <summary>
    /// Przechoywaniew informachji o obsługiwanych w usłudze typach warstw, CRSach itp.
    /// </summary>
    public class WMSCapabilities:IGisDataConfig
    {
        /// <summary>
        /// maximum image width :MaxWidth
        /// </summary>
        public WMSParam Width { get; set; }
        /// <summary>
        /// maximum image height  :MaxHeight
        /// </summary>
        public WMSParam Height { get; set; }
        /// <summary>
        /// wersja schematu
        /// </summary>
        public WMSVersion Version { get; set; }
        /// <summary>
        /// parametry layerów
        /// </summary>
        public WMSLayers Layers { get; }
        /// <summary>
        /// dostepne CRSS
        /// </summary>
        public WMSCRSs CRS { get; set; }
        public WMSImages ImagesFormats { get; set; }
        public WMSServer Server { get; set; }
        public String Title { get; set; }

        /// <summary>
        /// Layers is never null, since it has no setter and the constructor fills it. The other
        /// members stay null until the reader finds their elements, so a service without MaxWidth
        /// is invalid.
        /// </summary>
        public bool IsValid {
            
            get
            {
                return
            Width == null ? false :
            Height == null ? false :
            Version == null ? false :
            Layers == null ? false :
            CRS == null ? false :
            ImagesFormats == null ? false :
            Server == null ? false : true;
            }
        }

        public WMSCapabilities()
        {
            CRS = new WMSCRSs();
            ImagesFormats = new WMSImages();
            //  - tworzony jednorazowo wraz z dwoma innymi wyżej zainicjowanymi.

            Layers = new WMSLayers();
        }

        /// <summary>
        /// Calls every member directly, so this throws NullReferenceException unless IsValid is
        /// true.
        /// </summary>
        public override string ToString()
        {
            return Server.ToString() + "|" + Layers.Value() + "|" + CRS.ToString() + "|" + Version.ToString() + "|" + ImagesFormats.ToString() + "|" + Width.ToString() + "x" + Height.ToString();
        }

        
    }
}

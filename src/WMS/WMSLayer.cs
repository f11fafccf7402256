using Library;
using System;
using System.Linq;
using System.Windows;

namespace WMS
{
    /// <summary>
    /// reprezentuje magle z zbioru Layer udostepnianej usługi .
    /// obowiązkowy
    /// </summary>
    public class WMSLayer
    {
        /// <summary>
        /// Geographic extent from the capabilities; WMSLayers.Size() and WMS_RangeReader read it
        /// directly.
        /// </summary>
        internal BBox size;
        /// <summary>
        /// oznaczenie layera
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        ///  Zbiory stylów renderowania
        /// </summary>
        public WMSStyles Styles { get; internal set; }
        public string Title { get; internal set; }
        /// <param name="layer">nazwa layera. obowiązkowy. nie może mieć spacji</param>
        /// <param name="rect">range dla layer.na razie opcjonalny</param>

        public WMSLayer(string layer, BBox rect)
        {
            Name = layer;
            Styles = new WMSStyles();
            size = rect;
        }
        /// <param name="layer"></param>
        public WMSLayer(string layer)
        {
            Name = layer;
            Styles = new WMSStyles();
            size = new BBox();
        }


        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Sprawdza,czy dany punkt należy do WMSLayera i wydobywa dane
        /// </summary>
        /// <param name="px"></param>
        /// <returns></returns>
        public bool Contains(Point px)
        {
            // Without a usable extent, including one narrower or shorter than 1 unit, every point
            // counts as inside.
            if (size == null) return true;
            if (size.IsNull()) return true;
            if (size.Width < 1) return true;
            if (size.Height < 1) return true;
            return size.Contains(px);
        }

        /// <summary>
        /// Stores the reference, so later changes to bbox also show up in the layer.
        /// </summary>
        public void SetSize(BBox bbox)
        {
            size = bbox;
        }
    }
}

using Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace WMS
{
    /// <summary>
    /// parametr request opcjonalny, zawiera liste oddzielonych przecinkami, 
    /// wybranych przez klienta  nazw warstw
    /// </summary>
    public class WMSLayers : WMSParam
    {
        List<WMSLayer> _layers;

        /// <summary>
        /// ilośc  layerów
        /// </summary>
        public int Count
        {
            get { return _layers.Count; }
        }
        /// <summary>
        /// Pobiera lub ustawia element o podanym kluczu.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public WMSLayer this[int key]
        {
            get
            {
                return _layers[key];
            }
            set
            {
                _layers[key] = value;
            }
        }
        /// <summary>
        ///  pobiera WMSlayer o podanym tytule (Title)
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public WMSLayer this[string title]
        {
            // Looks up by Title, not Name, and ignores case; the first match wins, and an unknown
            // title throws KeyNotFoundException.
            get
            {
                foreach (WMSLayer layer in _layers)
                    if (layer.Title.Equals(title, StringComparison.InvariantCultureIgnoreCase))
                        return layer;
                throw new KeyNotFoundException();
            }
        }
        /// <summary>
        /// może dodać WMSLayer, któremu towarzyszy subnodeList warstw ze stylami
        /// </summary>
        /// <param name="layer"></param>
        public void Add(WMSLayer layer)
        {
            _layers.Add(layer);
        }

        /// <summary>
        /// default
        /// </summary>
        /// <returns></returns>
        public WMSLayers() : base()
        {
            _layers = new List<WMSLayer>();
        }
        /// <summary>
        /// Nie może być dwóch takich samych
        /// </summary>
        /// <param name="l"></param>
        #region adders


        public WMSLayers(WMSLayer l) : base()
        {
            _layers = new List<WMSLayer>();
            _layers.Add(l);
        }
        #endregion

        #region read
        public override string Label()
        {
            return "LAYERS";
        }
        /// <summary>
        /// Joins Names rather than titles, because the server is asked for layer Names; an empty
        /// list gives an empty value.
        /// </summary>
        public override string Value()//s.32
        {
            if (_layers == null) return "";
            if (_layers.Count == 0) return "";

            return string.Join(",", Names);
        }



        #endregion
        #region getters setters

        /// <summary>
        /// przekazuje styler z poszczelnych warstw do
        /// </summary>
        /// <returns></returns>
        public WMSStyles GetStyles()
        {
            // A layer with no styles adds one empty entry, so the result keeps one STYLES slot per
            // layer, as WMS pairs them by position.
            var st = new WMSStyles();
            foreach (var l in _layers)
            {
                st.Add(l.Styles);
            }
            return st;
        }

        /// <summary>
        /// Takes titles, and each must exist or KeyNotFoundException escapes; the result keeps the
        /// order of selLayers.
        /// </summary>
        public WMSLayers Select(List<string> selLayers)
        {
            var layers = new WMSLayers();
            selLayers.ForEach(n => layers.Add(this[n]));
            return layers;
        }

        /// <summary>
        /// element Name z liste dostepnych Layers
        /// </summary>
        public List<string> Names
        {
            // The order follows the list, so the entries line up with the styles from GetStyles().
            get
            {
                var titles = new List<string>();
                for (int i = 0; i < _layers.Count; i++)
                {
                    titles.Add(_layers[i].Name);
                }
                return titles;
            }
        }
        /// <summary>
        /// tytuły layerów
        /// </summary>
        public List<string> Titles
        {
            get
            {
                var result = new List<string>();
                _layers.ForEach(l => result.Add(l.Title));
                return result;
            }
        }

        /// <summary>
        /// True only when every layer contains the point; an empty list gives true.
        /// </summary>
        public bool Contains(Point px)
        {
            foreach (var l in _layers)
            {
                if (!l.Contains(px)) return false;
            }
            return true;
        }
        /// <summary>
        /// wyznacza ramke ograniczajaca wszystkie warstwy w layerach 
        /// </summary>
        /// <returns></returns>
        public BBox Size()
        {
            // Starts empty and grows by each layer's extent, in the layers' own units.
            BBox res = new BBox();
            foreach (var l in _layers)
            {
                res.Union(l.size);
            }
            return res;
        }

        #endregion
    }
}

/*
 * Assembles a WMS GetMap URL from the server address and the version, format, layers, CRS, box and
 * styles parameters, in a fixed order. Extra parameters from Add are appended after them. Width
 * and Height come from the chosen image format.
 */
using System;
using System.Collections.Generic;

namespace WMS
{
    /// <summary>
    /// Obsługuje tworzenie stringa requestu do polecenia HTTP.
    /// </summary>
    public class WMSRequest
    {
        List<WMSParam> _params;
        //image filtering (refinements): 
        /*
         All optional parameters of the 
         standard GetMap request, 
         i.e. BGCOLOR, STYLES, SLD, and SLD_BODY can be used 
         and concatenated over different WFS servers
         */
        public WMSRequest(WMSServer server,
            WMSVersion ver, WMSCoordinates crs, WMSImage format,
            WMSBBox size, WMSLayers layers, WMSStyles styles)
        {
            // SecurityProtocol is static, so every construction switches the whole process to TLS
            // 1.2 for later connections.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            Serwer = server;
            Version = ver;
            Crs = crs;
            Format = format;
            Size = size;
            Layers = layers;
            Styles = styles;
            Service = new WMSService();
        }

        public override string ToString()
        {

            // E.g.
            // server?SERVICE=WMS&REQUEST=GetMap&VERSION=1.3.0&FORMAT=image/png&WIDTH=800&HEIGHT=600&LAYERS=a,b&CRS=EPSG:2180&BBOX=...&STYLES=,
            // where the format supplies WIDTH and HEIGHT and two styles give a lone comma; any
            // null part throws NullReferenceException.
            string res =
                 Serwer.ToString()
                + "?" + Service.ToString() //first question mark s. 3
                + "&" + Version.ToString()
                + "&" + Format.ToString()
                + "&" + Layers.ToString()
                + "&" + Crs.ToString()
                + "&" + Size.ToString()
                + "&" + Styles.ToString();
            //dodatkowe
            if (_params == null) return res;
            // Extras follow in the order they were added.
            foreach (var p in _params)
                res += "&" + p.ToString();
            return res;
        }

        public Uri URI()
        {
            // Uri throws UriFormatException when the assembled string is not an absolute URI.
            return new Uri(ToString());
        }
        internal WMSImage Format { get; set; }
        internal WMSServer Serwer { get; set; }
        internal WMSBBox Size { get; set; }
        internal WMSStyles Styles { get; set; }
        internal WMSLayers Layers { get; set; }
        internal WMSVersion Version { get; set; }
        internal WMSCoordinates Crs { get; set; }
        internal WMSService Service { get; set; }

        /// <summary>
        /// dodaje parametr dodatkowy
        /// </summary>
        public void Add(WMSParam param)
        {
            if (_params == null) _params = new List<WMSParam>();
            _params.Add(param);
        }

        public double Width()
        {
            return Format.W;
        }

        public double Height()
        {
            return Format.H;
        }
    }
}

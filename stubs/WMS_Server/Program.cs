// Stand-in WMS server for the program's runs and tests (a map server is a renderer, which is not rebuilt here).
// mono WMS_Server.exe PORT CAPABILITIES_FILE: listens on http://127.0.0.1:PORT/ and answers from that WMS 1.3.0 document:
// GetCapabilities with the document, GetMap with an image drawn plainly from the request, anything else with a ServiceExceptionReport.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace WMS_Server
{
    class Program
    {
        static XDocument capabilities;

        static void Main(string[] args)
        {
            capabilities = XDocument.Load(args[1]);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("WMS stand-in listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                var context = listener.GetContext();
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url);
                try { Answer(context); }
                catch (Exception e) { Console.WriteLine(e.Message); }
                context.Response.Close();
            }
        }

        /// <summary>
        /// wartosci elementow o nazwie element (w elemencie parent, gdy podany)
        /// </summary>
        static List<string> Values(string element, string parent = null)
        {
            return capabilities.Descendants().Where(e => e.Name.LocalName == element && (parent == null || e.Parent.Name.LocalName == parent))
                .Select(e => e.Value.Trim()).ToList();
        }

        static void Answer(HttpListenerContext context)
        {
            var query = context.Request.QueryString;
            // Parameter names become case-insensitive keys here. The request value, however, is
            // compared ignoring case below, while WMS 1.3.0 makes parameter values case-sensitive.
            var p = query.AllKeys.Where(k => k != null).ToDictionary(k => k, k => query[k], StringComparer.OrdinalIgnoreCase);
            string request = p.ContainsKey("REQUEST") ? p["REQUEST"] : "";

            if (request.Equals("GetCapabilities", StringComparison.OrdinalIgnoreCase))
                Send(context, "text/xml", Encoding.UTF8.GetBytes(capabilities.ToString()));
            else if (request.Equals("GetMap", StringComparison.OrdinalIgnoreCase))
                GetMap(context, p);
            else
                Exception(context, "OperationNotSupported", "Request '" + request + "' is not supported");
        }

        static void GetMap(HttpListenerContext context, Dictionary<string, string> p)
        {
            // Only these five parameters are required in this stub. WMS 1.3.0 also makes VERSION
            // and STYLES mandatory for GetMap, and neither is required here. CRS is checked
            // further down, but the 1.1.1 name SRS is accepted in its place.
            foreach (var name in new[] { "LAYERS", "FORMAT", "WIDTH", "HEIGHT", "BBOX" })
                if (!p.ContainsKey(name)) { Exception(context, "MissingParameterValue", "Parameter " + name + " is missing"); return; }
            string crs = p.ContainsKey("CRS") ? p["CRS"] : p.ContainsKey("SRS") ? p["SRS"] : null;

            var layers = p["LAYERS"].Split(',');
            string unknown = layers.FirstOrDefault(l => !Values("Name", "Layer").Contains(l));
            if (unknown != null) { Exception(context, "LayerNotDefined", "Layer '" + unknown + "' is not defined"); return; }

            string format = p["FORMAT"];
            if (!Values("Format", "GetMap").Contains(format))
            { Exception(context, "InvalidFormat", "Format '" + format + "' is not supported"); return; }

            int width, height;
            if (!int.TryParse(p["WIDTH"], out width) || width < 1 || width > int.Parse(Values("MaxWidth")[0])
                || !int.TryParse(p["HEIGHT"], out height) || height < 1 || height > int.Parse(Values("MaxHeight")[0]))
            { Exception(context, "InvalidParameterValue", "WIDTH and HEIGHT must be positive and within MaxWidth x MaxHeight"); return; }

            if (crs == null || !Values("CRS").Contains(crs)) { Exception(context, "InvalidCRS", "CRS '" + crs + "' is not supported"); return; }

            double value;
            var bbox = p["BBOX"].Split(',');
            if (bbox.Length != 4 || !bbox.All(v => double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out value)))
            { Exception(context, "InvalidParameterValue", "BBOX '" + p["BBOX"] + "' is not four numbers"); return; }

            using (var image = new Bitmap(width, height))
            using (var graphics = Graphics.FromImage(image))
            using (var stream = new MemoryStream())
            {
                // pas w kolorze kazdej warstwy
                for (int i = 0; i < layers.Length; i++)
                {
                    int hash = layers[i].Aggregate(17, (h, c) => h * 31 + c) & 0xffffff;
                    using (var brush = new SolidBrush(Color.FromArgb(255, Color.FromArgb(hash))))
                        graphics.FillRectangle(brush, width * i / layers.Length, 0, width / layers.Length + 1, height);
                }
                image.Save(stream, Encoder(format));
                Send(context, format, stream.ToArray());
            }
        }

        static ImageFormat Encoder(string format)
        {
            switch (format)
            {
                case "image/jpeg": return ImageFormat.Jpeg;
                case "image/gif": return ImageFormat.Gif;
                case "image/tiff": return ImageFormat.Tiff;
                default: return ImageFormat.Png;
            }
        }

        static void Exception(HttpListenerContext context, string code, string message)
        {
            var ogc = XNamespace.Get("http://www.opengis.net/ogc");
            var report = new XDocument(new XElement(ogc + "ServiceExceptionReport", new XAttribute("version", "1.3.0"),
                new XElement(ogc + "ServiceException", new XAttribute("code", code), message)));
            Send(context, "text/xml", Encoding.UTF8.GetBytes(report.ToString()));
        }

        static void Send(HttpListenerContext context, string contentType, byte[] body)
        {
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}

/*
 * Reads a WMS GetCapabilities XML document into a fresh WMSCapabilities. Load walks the document
 * with a forward XmlReader. The root element's version attribute picks the WMS version. Service,
 * GetMap and Layer elements are each pulled out whole as XElement trees and passed to their encode
 * method. The version must be set before the layers are read, because CRS entries are built with
 * Capabilities.Version. Parsed values collect in the public Capabilities field, which Load also
 * returns.
 */
using GIS.Model;
using Library;
using System;
using System.Xml;
using System.Xml.Linq;

namespace WMS
{
    /// <summary>
    /// klasa zajmujaca sie odczytywaniem capabilitiesu
    /// </summary>
    public class WMSCapabilitiesReader : IGisCapabilitiesReader
    {

        /// <summary>
        /// Replaced by a new object on each Load, so it holds only the last document read.
        /// </summary>
        public WMSCapabilities Capabilities;

        public WMSCapabilitiesReader()
        {

        }
        ///<inherritdoc/>
        public IGisDataConfig Load(string path)
        {
            Capabilities = new WMSCapabilities();
            using (XmlReader reader = XmlReader.Create(path))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                // An absent or unknown version leaves Version null; CRS entries
                                // then label themselves SRS, since null is not WMS_Ver1_3_0.
                                if (reader.Name == "WMS_Capabilities") { encodeVersion(reader.GetAttribute("version")); continue; }

                                if(reader.Name== "Service")
                                {
                                    if (encodeService(reader)) continue;
                                    
                                }
                                //przechowywanie dostepnych typów obrazow npng
                                else if (reader.Name == "GetMap")
                                {
                                    if (encodeMap(reader)) continue;
                                }
                                else if (reader.Name == "Layer")
                                {
                                    // ReadFrom consumes the whole Layer subtree, so the outer loop
                                    // never sees nested Layer elements; encodeLayer reaches them
                                    // by recursion instead.
                                    var el = System.Xml.Linq.XNode.ReadFrom(reader) as XElement;
                                    if (el != null && el.Name.LocalName == "Layer")
                                    {
                                        encodeLayer(el);
                                    }
                                }
                              
                                continue;
                            }
                    }

                }
                reader.Close();
            }
            return Capabilities;
        }

   

        private bool encodeMap(XmlReader reader)
        {
            // Format children of GetMap become image types. Formats the factory does not recognise
            // are dropped. Two formats matching the same substring, such as image/png and
            // image/png8, add two WMSPng entries.
            var el = System.Xml.Linq.XNode.ReadFrom(reader) as XElement;
            if (el == null) return false;
            foreach (var line in el.Elements())
            {
                if (line.Name.LocalName == "Format")
                {
                    var image = WMSImageFactory.Create(line.Value);
                    if (image != null) Capabilities.ImagesFormats.Add(image);
                }
                
            }
            return true;
        }
        
        private bool encodeService(XmlReader reader)//przechowywanie maksymalnej szerokosci i długosci obrazu.
        {
            var el = System.Xml.Linq.XNode.ReadFrom(reader) as XElement;
            if (el == null) return false;
            // MaxWidth and MaxHeight are kept as raw text; if either is absent the property stays
            // null and WMSCapabilities.IsValid is false.
            foreach (var line in el.Elements())
            {
                var label = line.Name.LocalName;
                if (label == "MaxWidth")
                {
                    Capabilities.Width = new WMSParam_Txt(label, line.Value);
                }
                if (label == "MaxHeight")
                {
                    Capabilities.Height = new WMSParam_Txt(label, line.Value);
                }
                if(label== "Title")
                {
                    Capabilities.Title = line.Value;
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the direct children of a Layer element. Each child Layer becomes a WMSLayer and is
        /// then searched recursively, while CRS children are collected only for the outermost
        /// Layer.
        /// </summary>
        private void encodeLayer(XElement el)
        {
            foreach (var line in el.Elements())//wyszukiwanie takich lineów we wczytywanym pliku, które zostały utworzone na wejściu
            {
                var label = line.Name.LocalName;
                if (label == "Layer")
                {
                    var xlayer = line;
                    WMSLayer layer = new WMSLayer("");

                    foreach (var el_ in xlayer.Elements())
                    {
                        if (el_.Name.LocalName == "Name")
                        {
                            layer.Name = el_.Value;
                        }
                        if (el_.Name.LocalName == "Title")
                            layer.Title = el_.Value;
                        else if (el_.Name.LocalName == "Style")
                        {
                            foreach (var el2 in el_.Elements())
                            {
                                if (el2.Name.LocalName == "Name")
                                {
                                    layer.Styles.Add(new WMSStyle(el2.Value));

                                }
                            }
                        }
                        else if (el_.Name.LocalName == "EX_GeographicBoundingBox")
                        {
                            encodeBBox(el_, layer);
                        }
                    }
                    // Group layers without a Name are not added, though the recursive call below
                    // still collects their children.
                    if (layer.Name.Length > 0)
                        Capabilities.Layers.Add(layer);
                    encodeLayer(xlayer);//warstwy zagnieżdżone w grupie
                }
                // The Layer read by ReadFrom is detached and has no parent, so only CRS elements
                // directly under the top Layer count; nested layers have a parent.
                if (label == "CRS" && el.Parent == null)//CRS tylko z warstwy głównej
                {
                    var val = line.Value;
                    var crs1 = new WGS84(Capabilities.Version);
                    var crs2 = new PUWG1992(Capabilities.Version);
                    var crs3 = new CRS84(Capabilities.Version);
                    // Known identifiers reuse the three predefined classes; anything else, e.g.
                    // "EPSG:3857", becomes a WMSEPSG_fixed holding "3857".
                    if (val.Equals(crs1.Value(), StringComparison.InvariantCultureIgnoreCase))
                        Capabilities.CRS.Add(crs1);
                    else if (val.Equals(crs2.Value(), StringComparison.InvariantCultureIgnoreCase))
                        Capabilities.CRS.Add(crs2);
                    else if (val.Equals(crs3.Value(), StringComparison.InvariantCultureIgnoreCase))
                        Capabilities.CRS.Add(crs3);
                    else
                        Capabilities.CRS.Add(new WMSEPSG_fixed(Capabilities.Version, val));
                }
            }
        }

        private void encodeBBox(XElement xlayer, WMSLayer layer)
        {
            // Starts at all zeros, so a side missing from the XML stays 0.
            BBox bbox = new BBox(0, 0, 0, 0);
            System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                System.Globalization.NumberFormatInfo numFormat = (System.Globalization.NumberFormatInfo)provider.NumberFormat.Clone();
                numFormat.NumberDecimalSeparator = ".";
                foreach (var el2 in xlayer.Elements())
                {


                    // West and east longitudes fill X and south and north latitudes fill Y, parsed
                    // with a dot separator, e.g. "19.5" gives 19.5.
                    if (el2.Name.LocalName == "westBoundLongitude")
                        bbox.SetMinX(Convert.ToDouble(el2.Value, numFormat))
                        ;
                    else if (el2.Name.LocalName == "eastBoundLongitude")
                        bbox.SetMaxX(Convert.ToDouble(el2.Value, numFormat))
                        ;
                    else if (el2.Name.LocalName== "southBoundLatitude")
                        bbox.SetMinY(Convert.ToDouble(el2.Value, numFormat));
                    else if (el2.Name.LocalName == "northBoundLatitude")
                        bbox.SetMaxY(Convert.ToDouble(el2.Value, numFormat));

                }
                // Reached only if every value parsed; on a parse error the exception is printed
                // and the layer keeps the empty BBox from its constructor.
                layer.SetSize(bbox);
            }
            catch (SystemException ex)
            {
                WMSPrinter.Print("\n");
                WMSPrinter.Print(ex.ToString());
            }
        }

        private void encodeVersion(string val)
        {
            // Only these three strings are recognised; any other value leaves Version as it was.
            if (val == "1.1.0") Capabilities.Version = new WMS_Ver1_1_0();
            if (val == "1.1.1") Capabilities.Version = new WMS_Ver1_1_1();
            if (val == "1.3.0") Capabilities.Version = new WMS_Ver1_3_0();
        }
    }
}

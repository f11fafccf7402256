/*
 * Computes the combined extent of chosen layers from their capability bounds and reprojects it
 * into a target projection, or returns null on any failure.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Library;
using DotSpatial.Projections;

namespace WMS
{

    /// <summary>
    /// klasa statyczna wyznaczef binding box
    /// </summary>
    class WMS_RangeReader
    {
        /// <summary>
        /// zwraca ranges wybranych lyerów
        /// </summary>
        /// <param name="model"></param>
        /// <param name="layerNames"></param>
        /// <returns></returns>
        internal static BBox Range(WMSCapabilities model, List<string> layerNames, ProjectionInfo targetProjection)
        {
            // An empty selection gives null, not an empty box.
            if (layerNames.Count == 0) return null;
            try
            {
                var result = new BBox();
                layerNames.ForEach(n =>
                {
                    // The string indexer matches layer Title, not Name, so callers pass titles; an
                    // unknown one throws KeyNotFoundException, which is caught below and gives
                    // null.
                    var size = model.Layers[n].size;
                    result.Add(size.Min);
                    result.Add(size.Max);
                });
                // Layer bounds are taken as EPSG 4326, so conversion is skipped only when the
                // target already equals it.
                if (!targetProjection.Equals(model.CRS.DefaultProjection))
                {
                    result = GIS.CRC.BBoxConverter.Convert(result, model.CRS.DefaultProjection, targetProjection);
                }
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }
        internal static BBox Range(WMSCapabilities capabilities, ProjectionInfo crc)
        {
            // Uses every layer's title.
            return Range(capabilities, capabilities.Layers.Titles, crc);
        }
    }
}

/*
 * Builds the corner list in the order min/min, max/min, max/max, min/max, has DotSpatial overwrite
 * those four x,y pairs in place, then adds each converted pair to a new BBox.
 */
using DotSpatial.Projections;
using Library;

namespace GIS.CRC
{
    public static class BBoxConverter
    {
        /// <summary>
        /// ramka obejmujaca narozniki ramki przeliczone z odwzorowania from do to
        /// </summary>
        public static BBox Convert(BBox bbox, ProjectionInfo from, ProjectionInfo to)
        {
            double[] xy = { bbox.Min.X, bbox.Min.Y, bbox.Max.X, bbox.Min.Y, bbox.Max.X, bbox.Max.Y, bbox.Min.X, bbox.Max.Y };
            Reproject.ReprojectPoints(xy, null, from, to, 0, 4);

            var result = new BBox();
            for (int i = 0; i < xy.Length; i += 2)
                result.Add(new System.Windows.Point(xy[i], xy[i + 1]));
            return result;
        }
    }
}

// Replacement of DotSpatial.Projections.Reproject (DotSpatial is not served by any registry here):
// reprojects points between the projections ProjectionInfo knows, through ProjNET.
using System;
using ProjNet.CoordinateSystems.Transformations;

namespace DotSpatial.Projections
{
    public static class Reproject
    {
        /// <summary>
        /// przelicza punkty xy (x0,y0,x1,y1,...) w miejscu; z pozostaje bez zmian
        /// </summary>
        public static void ReprojectPoints(double[] xy, double[] z, ProjectionInfo source, ProjectionInfo dest, int startIndex, int numPoints)
        {
            if (source.CoordinateSystem == null || dest.CoordinateSystem == null)
                throw new NotSupportedException("EPSG:" + (source.CoordinateSystem == null ? source : dest).AuthorityCode + " is not defined");

            var transform = new CoordinateTransformationFactory().CreateFromCoordinateSystems(source.CoordinateSystem, dest.CoordinateSystem).MathTransform;
            for (int i = startIndex; i < startIndex + numPoints; i++)
                transform.Transform(ref xy[2 * i], ref xy[2 * i + 1]);
        }
    }
}

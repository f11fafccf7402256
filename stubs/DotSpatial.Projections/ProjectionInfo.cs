// Replacement of DotSpatial.Projections.ProjectionInfo (DotSpatial is not served by any registry here):
// only the members the program calls. It knows EPSG:4326, EPSG:2180 and EPSG:3857; the arithmetic is ProjNET's.
using ProjNet.CoordinateSystems;

namespace DotSpatial.Projections
{
    public class ProjectionInfo
    {
        /// <summary>PUWG 1992: Transverse Mercator na elipsoidzie GRS 1980 (ETRS89)</summary>
        const string PUWG1992 = "PROJCS[\"ETRS89 / Poland CS92\",GEOGCS[\"ETRS89\",DATUM[\"ETRS89\",SPHEROID[\"GRS 1980\",6378137,298.257222101],TOWGS84[0,0,0,0,0,0,0]],"
            + "PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"latitude_of_origin\",0],"
            + "PARAMETER[\"central_meridian\",19],PARAMETER[\"scale_factor\",0.9993],PARAMETER[\"false_easting\",500000],PARAMETER[\"false_northing\",-5300000],"
            + "UNIT[\"metre\",1],AUTHORITY[\"EPSG\",\"2180\"]]";

        public int AuthorityCode { get; private set; }

        /// <summary>definicja układu; null gdy kod jest nieznany</summary>
        internal CoordinateSystem CoordinateSystem { get; private set; }

        public static ProjectionInfo FromEpsgCode(int epsgCode)
        {
            CoordinateSystem cs = null;
            // Only 4326, 3857 and 2180 get a definition here, unlike DotSpatial, which defines
            // many more EPSG codes.
            if (epsgCode == 4326) cs = GeographicCoordinateSystem.WGS84;
            else if (epsgCode == 3857) cs = ProjectedCoordinateSystem.WebMercator;
            else if (epsgCode == 2180) cs = new CoordinateSystemFactory().CreateFromWkt(PUWG1992);
            return new ProjectionInfo { AuthorityCode = epsgCode, CoordinateSystem = cs };
        }

        public override bool Equals(object obj)
        {
            return obj is ProjectionInfo other && other.AuthorityCode == AuthorityCode;
        }

        public override int GetHashCode()
        {
            return AuthorityCode;
        }
    }
}

using System.Collections.Generic;
using DotSpatial.Projections;

namespace GIS
{
    /// <summary>
    /// odwzorowania udostepniane przez aplikacje
    /// </summary>
    public class Projections : List<ProjectionInfo>
    {
    }
}

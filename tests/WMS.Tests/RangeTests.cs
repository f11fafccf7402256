/*
 * Checks WMS_RangeReader and BBox. The range of the chosen layers is the union of their boxes,
 * reprojected into the target system, or null for a code ProjectionInfo does not define. BBox
 * keeps Min below Max.
 */
using System.Collections.Generic;
using System.Windows;
using DotSpatial.Projections;
using Library;
using Xunit;

namespace WMS.Tests
{
    public class RangeTests
    {
        static WMSCapabilities Capabilities()
        {
            var capabilities = new WMSCapabilities();
            // A spans 18.5–19.5 by 51.5–52.5 and B spans 14–19 by 50–52, so their union is 14–19.5
            // by 50–52.5.
            capabilities.Layers.Add(new WMSLayer("a", new BBox(18.5, 51.5, 19.5, 52.5)) { Title = "A" });
            capabilities.Layers.Add(new WMSLayer("b", new BBox(14, 50, 19, 52)) { Title = "B" });
            return capabilities;
        }

        [Fact]
        public void Range_in_WGS84_is_the_union_of_the_layers()
        {
            var range = WMS_RangeReader.Range(Capabilities(), ProjectionInfo.FromEpsgCode(4326));

            Assert.Equal(new Point(14, 50), range.Min);
            Assert.Equal(new Point(19.5, 52.5), range.Max);
            // Layers are chosen by title; an empty list selects none and yields null.
            Assert.Null(WMS_RangeReader.Range(Capabilities(), new List<string>(), ProjectionInfo.FromEpsgCode(4326)));
        }

        [Fact]
        public void Range_in_PUWG1992_is_reprojected()
        {
            var range = WMS_RangeReader.Range(Capabilities(), new List<string> { "A" }, ProjectionInfo.FromEpsgCode(2180));

            // A is centred on 19°, the central meridian of PUWG 1992, whose false easting puts its
            // centre near X = 500000. One degree there is about 69 km east-west and about 111 km
            // north-south.
            Assert.InRange((range.Min.X + range.Max.X) / 2, 499000, 501000);
            Assert.InRange(range.Width, 68000, 70000);
            Assert.InRange(range.Height, 110000, 113000);
            // EPSG:3035 has no definition in ProjectionInfo, so no range is returned.
            Assert.Null(WMS_RangeReader.Range(Capabilities(), new List<string> { "A" }, ProjectionInfo.FromEpsgCode(3035)));
        }

        [Fact]
        public void BBox_rules()
        {
            var bbox = new BBox();
            Assert.False(BBox.IsValid(bbox));
            Assert.False(bbox.Contains(new Point(0, 0)));

            // Corners given in any order are sorted into Min and Max.
            bbox.Union(new BBox(new Point(3, 1), new Point(1, 4)));
            Assert.Equal(new Point(1, 1), bbox.Min);
            Assert.Equal(new Point(3, 4), bbox.Max);
            Assert.True(BBox.IsValid(bbox));
            // Contains includes the boundary.
            Assert.True(bbox.Contains(new Point(3, 4)));
            Assert.False(bbox.Contains(new Point(3.5, 2)));

            // A box of zero width is invalid.
            Assert.False(BBox.IsValid(new BBox(1, 1, 1, 4)));
            Assert.False(BBox.IsValid(null));
        }
    }
}

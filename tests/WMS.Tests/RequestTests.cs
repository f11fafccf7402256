/*
 * Checks the GetMap query text that WMSRequest builds for two layers in PUWG 1992 under both
 * protocol versions.
 */
using Library;
using Xunit;

namespace WMS.Tests
{
    public class RequestTests
    {
        static WMSRequest Request(WMSVersion version)
        {
            var layers = new WMSLayers(new WMSLayer("granice"));
            layers.Add(new WMSLayer("rzeki"));
            return new WMSRequest(new WMSServer("http://127.0.0.1/wms"), version, new PUWG1992(version), new WMSPng(400, 300),
                new WMSBBox(new BBox(14.5, 49.25, 24, 55), version), layers, layers.GetStyles());
        }

        [Fact]
        public void GetMap_1_3_0_gives_Y_before_X_and_added_parameters_last()
        {
            var request = Request(new WMS_Ver1_3_0());
            request.Add(new WMSTransparent(true));

            Assert.Equal("http://127.0.0.1/wms?SERVICE=WMS&REQUEST=GetMap&VERSION=1.3.0&FORMAT=image/png&WIDTH=400&HEIGHT=300"
                + "&LAYERS=granice,rzeki&CRS=EPSG:2180&BBOX=49.25,14.5,55,24&STYLES=,&TRANSPARENT=TRUE", request.ToString());
        }

        [Fact]
        public void GetMap_1_1_1_gives_X_before_Y()
        {
            // 1.1.1 names the system SRS and keeps X first.
            Assert.Contains("&SRS=EPSG:2180&BBOX=14.5,49.25,24,55&", Request(new WMS_Ver1_1_1()).ToString());
        }
    }
}

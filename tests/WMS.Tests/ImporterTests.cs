/*
 * Runs WMS_Importer against the test server. Params builds selected parameters for one layer, and
 * Evaluate downloads the map. Result and map then report the outcome, including how an error reply
 * from the server is detected and removed.
 */
using System.Drawing;
using System.IO;
using Library;
using Xunit;

namespace WMS.Tests
{
    [Collection("WMS server")]
    public class ImporterTests
    {
        private readonly WmsServerFixture server;
        public ImporterTests(WmsServerFixture server) { this.server = server; }

        WMS_SelectedParams Params(string address, string layer)
        {
            // Version 1.3.0 with a WGS84 CRS, a 400 × 400 PNG and a range 10° wide by 5° high.
            var capabilities = new WMSCapabilities { Version = new WMS_Ver1_3_0(), Server = new WMSServer(address) };
            var layers = new WMSLayers(new WMSLayer(layer));
            return new WMS_SelectedParams
            {
                Capabilities = capabilities, Layers = layers, Styles = layers.GetStyles(),
                CRS = new WGS84(capabilities.Version), Image = new WMSPng(400, 400), Range = new BBox(14, 50, 24, 55)
            };
        }

        [Fact]
        public void Evaluate_downloads_the_map_in_the_range_aspect()
        {
            var importer = new WMS_Importer(Params(server.Address, "rzeki"), WmsServerFixture.NewFolder());
            importer.Evaluate();

            Assert.Equal(WMS_Importer.Status.OK, importer.Result);
            using (var image = Image.FromFile(importer.map.RasterPath))
                Assert.Equal(new Size(400, 200), image.Size);
            Assert.True(importer.map.IsValidMap());
        }

        [Fact]
        public void Evaluate_fails_without_server_or_parameters()
        {
            var importer = new WMS_Importer(Params("http://127.0.0.1:" + WmsServerFixture.FreePort() + "/", "rzeki"), WmsServerFixture.NewFolder());
            importer.Evaluate();
            // Nothing listens on the free port, so the download fails.
            Assert.Equal(WMS_Importer.Status.FailedToDownload, importer.Result);

            var selected = Params(server.Address, "rzeki");
            selected.Layers = new WMSLayers();
            importer = new WMS_Importer(selected, WmsServerFixture.NewFolder());
            importer.Evaluate();
            // With no layers the parameters count as not initialized, and Result reports that.
            Assert.Equal(WMS_Importer.Status.NotInitializedYet, importer.Result);

            Assert.False(new WMS_SelectedParams().IsInitialized());
            selected.Capabilities.Server = null;
            // Validate also fails once the server is removed.
            Assert.False(selected.Validate());
        }

        [Fact]
        public void IsValidMap_deletes_a_ServiceException_reply()
        {
            var importer = new WMS_Importer(Params(server.Address, "nieznana"), WmsServerFixture.NewFolder());
            importer.Evaluate();

            // An unknown layer makes the server answer with an error document instead of an image,
            // saved under the raster path.
            Assert.Contains("LayerNotDefined", File.ReadAllText(importer.map.RasterPath));
            Assert.False(importer.map.IsValidMap());
            // IsValidMap both rejects such a reply and deletes its file.
            Assert.False(File.Exists(importer.map.RasterPath));
        }
    }
}

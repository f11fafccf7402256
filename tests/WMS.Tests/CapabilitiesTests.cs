/*
 * Checks the WMS model against the test server. Load parses a capabilities file into
 * WMSCapabilities. WMSServers.GetConfig either downloads and parses a running server's
 * capabilities or wraps the failure in ErrorConfigProvider.
 */
using System.Linq;
using System.Windows;
using GIS.Model;
using WMS.Model;
using Xunit;

namespace WMS.Tests
{
    [Collection("WMS server")]
    public class CapabilitiesTests
    {
        private readonly WmsServerFixture server;
        public CapabilitiesTests(WmsServerFixture server) { this.server = server; }

        [Fact]
        public void Load_reads_service_formats_layers_and_CRSs()
        {
            // Load reads the file directly, with no network; the cast fails the test if another
            // IGisDataConfig comes back.
            var capabilities = (WMSCapabilities)new WMSConfigProvider().Load(WmsServerFixture.CapabilitiesFile);

            Assert.IsType<WMS_Ver1_3_0>(capabilities.Version);
            Assert.Equal("Serwer testowy WMS", capabilities.Title);
            Assert.Equal("2048", capabilities.Width.Value());
            Assert.Equal("2048", capabilities.Height.Value());
            Assert.Equal(new[] { "png", "jpeg", "gif", "tiff" }, capabilities.ImagesFormats.Names);
            Assert.Equal(new[] { "granice", "rzeki", "mazowsze" }, capabilities.Layers.Names);
            Assert.Equal(new[] { "Granice administracyjne", "Rzeki", "Mazowsze" }, capabilities.Layers.Titles);
            Assert.Equal(1, capabilities.Layers[1].Styles.Count);
            var rzeki = capabilities.Layers[1].size;
            Assert.Equal(new Point(15.5, 49.5), rzeki.Min);
            Assert.Equal(new Point(23.5, 54.5), rzeki.Max);

            Assert.IsType<WGS84>(capabilities.CRS[0]);
            Assert.IsType<PUWG1992>(capabilities.CRS[1]);
            Assert.IsType<CRS84>(capabilities.CRS[2]);
            Assert.Equal("EPSG:3857", Assert.IsType<WMSEPSG_fixed>(capabilities.CRS[3]).Value());
            // The four CRS entries map to only three authority codes, in list order, so one entry
            // adds no code of its own.
            Assert.Equal(new[] { 4326, 2180, 3857 }, capabilities.CRS.Projections.Select(p => p.AuthorityCode));
        }

        [Fact]
        public void GetConfig_downloads_capabilities_or_keeps_the_error()
        {
            // A fresh folder keeps the downloaded capabilities apart from other tests.
            var servers = new WMSServers(server.ServersFile(), WmsServerFixture.NewFolder(), null);

            var capabilities = Assert.IsType<WMSCapabilities>(servers.GetConfig(server.Address));
            Assert.Equal(3, capabilities.Layers.Count);
            Assert.Equal(4, capabilities.ImagesFormats.Count);

            // FreePort returns a port nothing listens on, so the download fails with WebException
            // and GetConfig returns the error instead of throwing.
            var error = Assert.IsType<ErrorConfigProvider>(servers.GetConfig("http://127.0.0.1:" + WmsServerFixture.FreePort() + "/"));
            Assert.IsType<System.Net.WebException>(error.ErrorStatus);
        }
    }
}

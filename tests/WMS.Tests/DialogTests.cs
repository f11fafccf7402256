/*
 * Drives WMS_Import_dlg as the program builds it. Shown creates and shows the dialog with PUWG
 * 1992 and WGS84 on offer, and Connected presses the connect button against the test server. Each
 * test then reads or sets controls found by name. One test swaps the static WMSPrinter to capture
 * the request text.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DotSpatial.Projections;
using GIS;
using WMS.Dialogs;
using Xunit;

namespace WMS.Tests
{
    /// <summary>
    /// okno importu tak, jak tworzy je program (pod Xvfb)
    /// </summary>
    [Collection("WMS server")]
    public class DialogTests
    {
        private readonly WmsServerFixture server;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own empty output
        /// folder and the file counts below start from zero.
        /// </summary>
        private readonly string maps = WmsServerFixture.NewFolder();
        public DialogTests(WmsServerFixture server) { this.server = server; }

        static T Find<T>(Control dlg, string name) where T : Control
        {
            // The search is recursive, and Single fails the test unless exactly one control has
            // the name.
            return (T)dlg.Controls.Find(name, true).Single();
        }

        WMS_Import_dlg Shown()
        {
            var puwg1992 = ProjectionInfo.FromEpsgCode(2180);
            var projections = new Projections { puwg1992, ProjectionInfo.FromEpsgCode(4326) };
            // The default projection is PUWG 1992, so the CRS list shows EPSG:2180 until a server
            // is connected.
            var dlg = new WMS_Import_dlg(new WMS_Text(), new WMSServers(server.ServersFile(), WmsServerFixture.NewFolder(), null), maps, projections, puwg1992);
            dlg.Show();
            return dlg;
        }

        WMS_Import_dlg Connected()
        {
            var dlg = Shown();
            Assert.Equal("EPSG:2180", Find<ComboBox>(dlg, "crc_list").Text);
            Find<Button>(dlg, "connect_btn").PerformClick();
            return dlg;
        }

        static string[] Range(Control dlg)
        {
            return new[] { "minX", "minY", "maxX", "maxY" }.Select(n => Find<TextBox>(dlg, n + "_edit").Text).ToArray();
        }

        [Fact]
        public void Choosing_the_server_fills_the_dialog()
        {
            using (var dlg = Connected())
            {
                var layers = Find<TreeView>(dlg, "layers_tree").Nodes[0];
                Assert.Equal(server.Address, layers.Text);
                Assert.Equal(new[] { "Granice administracyjne", "Rzeki", "Mazowsze" }, layers.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new object[] { "png", "jpeg", "gif", "tiff" }, Find<ComboBox>(dlg, "ImageFormats_list").Items.Cast<object>());
                Assert.Equal("2048", Find<RichTextBox>(dlg, "width_edit").Text);
                Assert.Equal("2048", Find<RichTextBox>(dlg, "height_edit").Text);
                var crc = Find<ComboBox>(dlg, "crc_list");
                Assert.Equal(new object[] { "EPSG:4326", "EPSG:2180", "EPSG:3857" }, crc.Items.Cast<object>());
                // Connecting replaces the CRS list with the server's codes and makes EPSG:4326 the
                // selection, so the extent is shown in degrees.
                Assert.Equal("EPSG:4326", crc.Text);
                // The extent covers all three checked layers and is wider than the Rzeki box
                // alone.
                Assert.Equal(new[] { "14.12", "49", "24.15", "54.84" }, Range(dlg));
            }
        }

        [Fact]
        public void Unchecking_a_layer_gives_the_range_of_the_others()
        {
            using (var dlg = Connected())
            {
                Find<TreeView>(dlg, "layers_tree").Nodes[0].Nodes[0].Checked = false;
                // With Granice unchecked the extent equals the Rzeki box, so the Mazowsze box lies
                // inside it.
                Assert.Equal(new[] { "15.5", "49.5", "23.5", "54.5" }, Range(dlg));
            }
        }

        [Fact]
        public void Insert_refuses_an_empty_width_and_downloads_the_map_and_its_area()
        {
            // Pressing the area button before connecting must not throw.
            using (var notConnected = Shown())
                Find<Button>(notConnected, "InsertArea_btn").PerformClick();
            using (var dlg = Connected())
            {
                var width = Find<RichTextBox>(dlg, "width_edit");
                width.Text = "";
                Find<Button>(dlg, "Insert_btn").PerformClick();
                // An empty width stops the insert before any file is written.
                Assert.Empty(Directory.GetFiles(maps));

                width.Text = "500";
                Find<Button>(dlg, "Insert_btn").PerformClick();
                using (var map = Image.FromFile(Directory.GetFiles(maps, "*.png").Single()))
                    Assert.Equal(new Size(500, 291), map.Size);

                Find<Button>(dlg, "InsertArea_btn").PerformClick();
                // The area button writes a second PNG beside the first.
                Assert.Equal(2, Directory.GetFiles(maps, "*.png").Length);
            }
        }

        /// <summary>
        /// Collects every printed message so the test can read the last GetMap request.
        /// </summary>
        class ListPrinter : Printer
        {
            public readonly List<string> Lines = new List<string>();
            public override void Print(string msg) { Lines.Add(msg); }
        }

        [Fact]
        public void Choosing_another_CRS_converts_the_range_and_the_map_asks_for_it()
        {
            var printer = new ListPrinter();
            // The printer is static and shared by all dialogs, so finally resets it even when an
            // assertion fails.
            WMSPrinter._printer = printer;
            try
            {
                using (var dlg = Connected())
                {
                    var crc = Find<ComboBox>(dlg, "crc_list");
                    crc.SelectedItem = "EPSG:2180";
                    var range = Range(dlg).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                    // Switching to EPSG:2180 reprojects the degree extent into metres, which is
                    // checked only by coarse bounds.
                    Assert.All(new[] { range[0], range[2] }, x => Assert.InRange(x, 140000, 880000));
                    Assert.All(new[] { range[1], range[3] }, y => Assert.InRange(y, 130000, 790000));

                    Find<Button>(dlg, "Insert_btn").PerformClick();
                    Assert.Single(Directory.GetFiles(maps, "*.png"));
                    // The last printed line is taken as the GetMap request, and its BBOX after
                    // CRS=EPSG:2180 must also be in metres.
                    var bbox = Regex.Match(printer.Lines.Last(), "CRS=EPSG:2180&BBOX=([^&]*)").Groups[1].Value.Split(',');
                    Assert.All(bbox, v => Assert.InRange(double.Parse(v, CultureInfo.InvariantCulture), 130000, 880000));

                    // zasieg bledny zostaje bez zmian
                    Find<TextBox>(dlg, "minX_edit").Text = "";
                    var invalid = Range(dlg);
                    crc.SelectedItem = "EPSG:3857";
                    // An extent that cannot be parsed is left as typed rather than reprojected.
                    Assert.Equal(invalid, Range(dlg));
                }
            }
            finally { WMSPrinter._printer = null; }
        }

        [Fact]
        public void Texts_come_from_WMS_LP_and_Gis_Texts()
        {
            Assert.Equal("Wstaw", WMS_Text.Get("IDS_Button_Insert"));
            Assert.Equal("Połącz", WMS_Text.Get("IDS_GIS_Servers_btn"));
        }
    }
}

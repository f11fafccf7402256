/*
 * Sets up and opens the WMS import dialog. It sends WMSPrinter output to the console and offers
 * EPSG 2180 and 4326 as projections, passing 2180 to the dialog again on its own. The server list
 * comes from args[0], with cache and configuration folders under a temp subfolder. Fewer than two
 * arguments throws IndexOutOfRangeException before any window opens.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DotSpatial.Projections;
using GIS;
using WMS.Dialogs;

namespace WMS
{
    class Program
    {
        /// <summary>
        /// args[0]: plik z adresami serwerow WMS, args[1]: folder map
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            WMSPrinter._printer = new ConsolePrinter();
            string temp = Path.Combine(Path.GetTempPath(), "4-wms");
            var puwg1992 = ProjectionInfo.FromEpsgCode(2180);
            var projections = new Projections { puwg1992, ProjectionInfo.FromEpsgCode(4326) };
            var servers = new WMSServers(args[0], Path.Combine(temp, "cache"), Path.Combine(temp, "configurations"));
            Application.Run(new WMS_Import_dlg(new WMS_Text(), servers, args[1], projections, puwg1992));
        }

        class ConsolePrinter : Printer
        {
            public override void Print(string msg) { Console.WriteLine(msg); }
        }
    }
}

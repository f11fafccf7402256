/*
 * Runs one WMS server process for every test in the WMS server collection. The constructor picks a
 * free port, starts the server under mono with that port and the capabilities file, and waits for
 * its first output line; Dispose kills it. Static helpers give free ports, empty temporary folders
 * and a servers file naming the address.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace WMS.Tests
{
    /// <summary>
    /// zastepczy serwer WMS (stubs/WMS_Server) na 127.0.0.1 i wolnym porcie
    /// </summary>
    public class WmsServerFixture : IDisposable
    {
        public static readonly string Dir = Path.GetDirectoryName(typeof(WmsServerFixture).Assembly.Location);
        public static readonly string CapabilitiesFile = Path.Combine(Dir, "capabilities.xml");
        public readonly string Address;
        private Process server;

        public WmsServerFixture()
        {
            int port = FreePort();
            Address = "http://127.0.0.1:" + port + "/";
            // Output can be redirected only with UseShellExecute turned off.
            server = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(Dir, "WMS_Server.exe")}\" {port} \"{CapabilitiesFile}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            var started = new ManualResetEvent(false);
            // Any output line counts as started, so the server must print once it listens.
            server.OutputDataReceived += (s, e) => started.Set();
            server.BeginOutputReadLine();
            Assert.True(started.WaitOne(30000), "WMS server did not start");
        }

        /// <summary>
        /// port, na ktorym nic nie nasluchuje
        /// </summary>
        public static int FreePort()
        {
            // Port 0 lets the system choose a free port, which is read back and released.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wms-tests", Path.GetRandomFileName())).FullName;
        }

        /// <summary>
        /// plik serwerow z adresem tego serwera
        /// </summary>
        public string ServersFile()
        {
            string path = Path.Combine(NewFolder(), "servers.txt");
            File.WriteAllText(path, Address + "\n");
            return path;
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    /// <summary>
    /// xUnit creates the fixture once for all classes marked with this collection and runs them one
    /// after another.
    /// </summary>
    [CollectionDefinition("WMS server")]
    public class WmsServerCollection : ICollectionFixture<WmsServerFixture>
    {
    }
}

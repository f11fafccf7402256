using System.Collections.Generic;
using System.IO;
using System.Linq;
using GIS.Model;

namespace GIS
{
    /// <summary>
    /// serwery GIS z pliku (jeden adres w linii); pobiera ich konfiguracje do folderu cache
    /// </summary>
    public class GisServers : IServersRepository
    {
        private IGisConfigProvider _provider;
        private string _cacheStore;

        public GisServers(string path, IGisConfigProvider provider, string cacheStore, string configurationsPath)
        {
            _provider = provider;
            _cacheStore = cacheStore;
            Servers = File.ReadAllLines(path).Select(n => n.Trim()).Where(n => n.Length > 0).ToList();
        }

        /// <summary>
        /// adresy serwerow
        /// </summary>
        public List<string> Servers { get; }

        public IGisDataConfig GetConfig(string serverName)
        {
            return _provider.Get(serverName, _cacheStore);
        }
    }
}

/*
 * Server list: hands the list path, a WMSConfigProvider and the cache and configurations folders
 * to GisServers.
 */
using WMS.Model;

namespace WMS
{
    public class WMSServers:GIS.GisServers
    {
        public WMSServers(string path, string cacheStore, string configurationsPath): base(path, new WMSConfigProvider(),cacheStore ,configurationsPath)
        {

        }

    }
}

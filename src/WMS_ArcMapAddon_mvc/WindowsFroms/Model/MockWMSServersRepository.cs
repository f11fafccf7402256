/*
 * Loads a server's WMS capabilities on request. The repository hands the server name and a fixed
 * path to WMSConfigProvider, whose WMS_Client fetches the capabilities and returns them, or wraps
 * the client's error status in an ErrorConfigProvider when evaluation fails.
 */
namespace WMS.Model
{
    using GIS;
    using GIS.Model;

    public class MockWMSServersRepository : IServersRepository
    {
        /// <summary>
        /// A new provider is created on each access.
        /// </summary>
        public IGisConfigProvider configProvider => new WMSConfigProvider();

        public IGisDataConfig GetConfig(string serverName)
        {
            string path = "@c:\temp";
            return configProvider.Get(serverName, path);
        }
    }


    public class WMSConfigProvider : IGisConfigProvider
    {


        public IGisDataConfig Get(string server, string path)
        {
            var request = new WMS_Capabilities_Request();
            WMS_Client WMS_client = new WMS_Client(path, server, request);

            WMS_client.Evaluate();
            if (WMS_client.ErrorStatus != null)
                return new ErrorConfigProvider(WMS_client.ErrorStatus);
           
            return WMS_client.Capabilities;
        }

        public IGisDataConfig Load(string path)
        {
            return new WMSCapabilitiesReader().Load(path);
        }
    }


}

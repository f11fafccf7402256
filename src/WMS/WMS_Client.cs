/*
 * Wraps a GisClient for one server and target path. Evaluate passes Request to its Download.
 * Capabilities parses the file at Targetpath with a new reader on every read and caches nothing.
 */
using System;
using GIS.Model;
namespace WMS
{
    class WMS_Client
    {

        public IGisRequest Request;

        public WMS_Client(string path, string server, IGisRequest request)
        {
            _client = new GisClient(server, path);
            Request = request;

        }
        string Server { get { return _client.Server; } }
        /// <summary>
        /// http source dataMem
        /// </summary>
        GisClient _client;

        /// <summary>
        /// persist on disk
        /// </summary>
        public void Evaluate()
        {
            // Never null after construction, since the constructor always assigns it.
            if (_client == null) return;
            _client.Download(Request);
        }

        public WMSCapabilities Capabilities
        {
            get
            {
                return new WMSCapabilitiesReader().Load(_client.Targetpath) as WMSCapabilities;
            }
        }

        public Exception ErrorStatus { get { return _client.ErrorStatus; } }
    }
}

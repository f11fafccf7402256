using System;

namespace WMS
{
    /// <summary>
    /// url serwera w formie stringa (varchar(256))
    /// </summary>
    public class WMSServer
    {
        private String _adress;
        public WMSServer(String adress)
        {
            _adress = adress;
        }
        /// <summary>
        /// Returned verbatim as the start of the request, before the "?" that the request adds.
        /// </summary>
        public override String ToString()
        {
            return _adress;
        }
    }
}

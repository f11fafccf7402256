using GIS.Model;

namespace WMS
{
    public class WMS_Capabilities_mem
    {
        public static WMSCapabilities _mem;
    }
 
    public class WMS_Capabilities_Request : IGisRequest
    {
        /// <summary>
        /// capability request definition .
        /// Http request does not distinsuin Request method parameter
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the query part, starting with "?"; the server address is not included.
            return  "?Service=WMS&Request=GetCapabilities";
        }
        
    }
}

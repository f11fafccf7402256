/*
 * Preset WMS server that passes one fixed service address to WMSServer.
 */
namespace WMS
{
    public class WMSgugikKIUT : WMSServer
    {
        public WMSgugikKIUT() : base("https://integracja02.gugik.gov.pl/cgi-bin/KrajowaIntegracjaUzbrojeniaTerenu_24")
        {
        }
    }
}

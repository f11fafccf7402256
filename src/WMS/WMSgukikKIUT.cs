namespace WMS
{
    public class WMSgukikKIUT : WMSServer
    {
        public WMSgukikKIUT() : base("https://integracja02.gugik.gov.pl/cgi-bin/KrajowaIntegracjaUzbrojeniaTerenu_24")
        {
        }
    }
}

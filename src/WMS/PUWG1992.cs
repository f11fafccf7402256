/*
 * EPSG coordinate reference with code 2180, so Value gives "EPSG:2180" and Code gives 2180.
 */
namespace WMS
{
    public class PUWG1992 : WMSEPSG
    {
        public PUWG1992(WMSVersion v) : base(v)
        {

        }
        public override string EPSG()
        {
            return "2180";
        }
    }
}

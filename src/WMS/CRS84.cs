/*
 * Coordinate reference whose Value joins the CRS: tag with 84, giving "CRS:84".
 */
namespace WMS
{
    class CRS84 : WMSCRS
    {
        public CRS84(WMSVersion v):base(v)
        {

        }
        protected override string ver()
        {
            return "84";
        }
    }
}

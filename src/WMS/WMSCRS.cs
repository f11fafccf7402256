namespace WMS
{
    /// <summary>
    /// dzielomny przez wystapienie dowolnego
    /// UWAGA: CRS  określony w WMS w wersji &lt; 1.3.0  jest dziedziczony przez  koordiynaty z EPSG
    /// </summary> 
    public abstract class WMSCRS: WMSCoordinates
    {
        public WMSCRS(WMSVersion v):base(v)
        {

        }
        /// <summary>
        /// The tag ends with the colon, so ver() supplies only the identifier after it.
        /// </summary>
        public override string Tag()
        {
            return "CRS:";
        }


    }
}

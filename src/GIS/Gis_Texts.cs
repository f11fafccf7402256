using System.Resources;

namespace GIS
{
    /// <summary>
    /// teksty czesci GIS (okno importu i jego kontrolki)
    /// </summary>
    public class Gis_Texts : Library.ITextProvider
    {
        static ResourceManager resourceManager = new ResourceManager(typeof(Gis_Texts));

        public string get(string ID)
        {
            return resourceManager.GetString(ID);
        }
    }
}

/*
 * Looks up localized texts by ID, first in a resource table loaded from WMS_LP.dll beside the
 * executing assembly and then in the shared Gis_Texts fallback.
 */
using System;
using System.IO;
using System.Resources;
using System.Reflection;

namespace WMS
{
    using GIS;
    using System.Windows.Forms;

    public class WMS_Text : Library.ITextProvider
    {
        static Gis_Texts gis_Texts = new Gis_Texts();
        static ResourceManager resourceManager;

        internal static string Get(string ID)
        {
            return new WMS_Text().get(ID);
        }

        /// <summary>
        /// A null or empty resource string falls back to Gis_Texts. Any exception, including a null
        /// manager after a failed load, gives "failed to load resource" followed by the ID with no
        /// space. A failed load is retried on the next call.
        /// </summary>
        public string get(string ID)
        {
            if (resourceManager == null)
                initResources();

            try
            {
                string text = resourceManager.GetString(ID);
                if (String.IsNullOrEmpty(text))
                    return gis_Texts.get(ID);
                else
                    return text;
            }
            catch (Exception)
            {
            }
            return "failed to load resource" + ID;
        }

        private void initResources()
        {
            try
            {
                Assembly LP_dll = Assembly.UnsafeLoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "WMS_LP.dll"));
                resourceManager = new ResourceManager("LP.Properties.Resources", LP_dll);
            }
            catch (Exception e)
            {
                // Shows the error and leaves resourceManager null.
                MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

        }
    }
}

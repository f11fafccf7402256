/*
 * Fills WinForms controls from a WMSCapabilities and reads back the user's layer choice. Display
 * builds a two-level tree of the service title and the layer titles, all checked. GetLayers
 * returns the checked titles, which match the title lookup in WMSLayers and WMS_RangeReader.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WMS
{
    /// <summary>
    /// sekcja opcjonalna, więc niepotrzebna
    /// </summary>
    public static class WMS_Capabilites_View
    {

        public static void Display(this TreeView tree,WMSCapabilities capabilities)
        {
            // Clearing first keeps the service node at index 0, where GetLayers looks.
            tree.Nodes.Clear();
            var parent = tree.Nodes.Add(capabilities.Title);
            for (int i=0;i< capabilities.Layers.Count;i++)
            {
                var layer = capabilities.Layers[i];
               // Titles, not Names, are shown, so the text read back is a title.
               var child= parent.Nodes.Add(layer.Title);
                child.Checked = true;
            }
            parent.Checked = true;
            tree.ExpandAll();
        }

        /// <summary>
        /// all checked handled
        /// </summary>
        /// <param name="tree"></param>
        public static List<string> GetLayers(this TreeView tree)
        {
            var ret = new List<string>();
            // Only children of the first root node are read; the root's own check state is
            // ignored.
            if (tree.Nodes.Count==0) return ret;
            var childs = tree.Nodes[0].Nodes;
            foreach(TreeNode node in childs)
            {
                if(node.Checked)ret.Add(node.Text);
            }
            return ret;
        }
        public static void DisplayCRS(this ComboBox list, WMSCapabilities capabilities)
        {
            list.Items.Clear();
            for (int i = 0; i < capabilities.CRS.Count; i++)
            {
                // Shows each CRS's full Value, e.g. "EPSG:2180", and selects the first when any
                // exist.
                list.Items.Add(capabilities.CRS[i].Value());
            }
            if (list.Items.Count > 0) list.SelectedIndex = 0;

        }
        public static void DisplayFileFormats(this ComboBox list, WMSCapabilities capabilities)
        {
            list.Items.Clear();
            for (int i = 0; i < capabilities.ImagesFormats.Count; i++)
            {
                list.Items.Add(capabilities.ImagesFormats[i].Value());
            }
            if (list.Items.Count > 0) list.SelectedIndex = 0;
        }

        public static void DisplayWidth(this RichTextBox edit, WMSCapabilities capabilities)
        {
            // A missing MaxWidth leaves the box's current text unchanged.
            if (capabilities.Width == null) return;
            edit.Text = capabilities.Width.Value();
        }
        public static void DisplayHeight(this RichTextBox edit, WMSCapabilities capabilities)
        {
            if (capabilities.Height == null) return;
            edit.Text = capabilities.Height.Value();
        }

        public static void Display(this PropertyGrid grid, WMSCapabilities capabilities)
        {

        }
    }

}

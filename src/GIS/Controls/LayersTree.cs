/*
 * Shows the server address as the only root, with one checked child per layer title. The checked
 * titles are read through the GetLayers extension. They are sent in NodeChecked after each check
 * change, and IsValidData uses them, requiring at least one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Library;
using WMS;

namespace GIS.Controls
{
    /// <summary>
    /// warstwy serwera: adres jako korzen i zaznaczany wezel dla kazdej warstwy
    /// </summary>
    public class LayersTree : GisControl
    {
        private TreeView layers_tree;

        public event EventHandler<DataEventArgs> NodeChecked;

        public LayersTree(ITextProvider texts) : base(texts, "IDS_GIS_Datas_group", 400)
        {
            layers_tree = Add(new TreeView(), "layers_tree", 6, 18, 471, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // Add sets only the width, so the height is set here; 18 + 374 keeps the tree inside
            // the 400-high control.
            layers_tree.Height = 374;
            layers_tree.CheckBoxes = true;
            layers_tree.AfterCheck += (s, e) => NodeChecked?.Invoke(this, new DataEventArgs(Data()));
        }

        public void Display(string address, List<string> titles)
        {
            // Removes the previous server's nodes so that each call shows a single root.
            layers_tree.Nodes.Clear();
            var root = new TreeNode(address) { Checked = true };
            titles.ForEach(n => root.Nodes.Add(new TreeNode(n) { Checked = true }));
            layers_tree.Nodes.Add(root);
            layers_tree.ExpandAll();
        }

        /// <summary>
        /// tytuly zaznaczonych warstw
        /// </summary>
        public List<string> Data()
        {
            return layers_tree.GetLayers();
        }

        public bool IsValidData()
        {
            return Mark(layers_tree, Data().Count > 0, "IDS_GIS_Datas_error");
        }
    }
}

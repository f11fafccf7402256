/*
 * Event data for the import controls: the trimmed address from ServerSelector and the checked
 * layer titles from LayersTree.
 */
using System;
using System.Collections.Generic;

namespace GIS.Controls
{
    public class ServerEventArgs : EventArgs
    {
        public ServerEventArgs(string adress) { Adress = adress; }
        public string Adress { get; }
    }

    public class DataEventArgs : EventArgs
    {
        public DataEventArgs(List<string> layerNames) { LayerNames = layerNames; }
        public List<string> LayerNames { get; }
    }
}

/*
 * An editable combo of server addresses filled from GisServers, with a button that raises
 * ServerSelected with the trimmed text. Because the combo keeps its default editable style, the
 * address does not have to be one of the listed ones. GetServers returns null until SetServers has
 * been called.
 */
using System;
using System.Windows.Forms;
using GIS.Model;
using Library;

namespace GIS.Controls
{
    /// <summary>
    /// wybor serwera: edytowalna lista adresow i przycisk polaczenia
    /// </summary>
    public class ServerSelector : GisControl
    {
        private GisServers _servers;
        private ComboBox servers_list;
        private Button connect_btn;

        public event EventHandler<ServerEventArgs> ServerSelected;

        public ServerSelector(ITextProvider texts) : base(texts, "IDS_GIS_Servers_group", 50)
        {
            servers_list = Add(new ComboBox(), "servers_list", 6, 18, 385, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            connect_btn = Add(new Button(), "connect_btn", 415, 17, 82, AnchorStyles.Top | AnchorStyles.Right);
            connect_btn.Text = texts.get("IDS_GIS_Servers_btn");
            connect_btn.Click += new EventHandler(Connect_Click);
        }

        public void SetServers(GisServers servers)
        {
            _servers = servers;
            servers_list.Items.Clear();
            servers.Servers.ForEach(n => servers_list.Items.Add(n));
            // Preselects the first address so the field starts filled. An empty file leaves the
            // field blank, and IsValidServer rejects a blank field.
            if (servers_list.Items.Count > 0) servers_list.SelectedIndex = 0;
        }

        public IServersRepository GetServers() { return _servers; }

        public bool IsValidServer()
        {
            return Mark(servers_list, servers_list.Text.Trim().Length > 0, "IDS_GIS_Servers_error");
        }

        private void Connect_Click(object sender, EventArgs e)
        {
            // Text that is blank or only whitespace marks the field with an error and raises no
            // event.
            if (IsValidServer())
                ServerSelected?.Invoke(this, new ServerEventArgs(servers_list.Text.Trim()));
        }
    }
}

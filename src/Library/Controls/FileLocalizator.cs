/*
 * A folder picker: a text box for the path and a button that opens a folder browser at the current
 * path. The chosen folder is written back only when the dialog returns OK. The layout is built in
 * code in InitializeComponent. IsValidLocalization accepts any text that is not blank and does not
 * check that the folder exists.
 */
using System;
using System.Windows.Forms;

namespace Library.Controls
{
    /// <summary>
    /// wybor folderu: pole z sciezka i przycisk przegladania
    /// </summary>
    public class FileLocalizator : UserControl
    {
        private ITextProvider _texts;
        private GroupBox group;
        private TextBox path_edit;
        private Button browse_btn;
        /// <summary>
        /// CUE sets this tooltip, so its text appears when the mouse hovers over the field, whether
        /// or not the field is empty; it is not placeholder text inside the field.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        private ErrorProvider errorProvider = new ErrorProvider();

        public FileLocalizator(ITextProvider texts)
        {
            _texts = texts;
            InitializeComponent();
        }

        public string SelectedPath
        {
            get { return path_edit.Text; }
            set { path_edit.Text = value; }
        }

        public string GroupText { set { group.Text = value; } }

        /// <summary>
        /// podpowiedz dla pustego pola
        /// </summary>
        public string CUE { set { toolTip.SetToolTip(path_edit, value); } }

        public bool IsValidLocalization()
        {
            bool isValid = SelectedPath.Trim().Length > 0;
            errorProvider.SetError(path_edit, isValid ? null : _texts.get("IDS_FileLocalizator_error"));
            return isValid;
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = SelectedPath;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    SelectedPath = dlg.SelectedPath;
            }
        }

        private void InitializeComponent()
        {
            this.group = new GroupBox();
            this.path_edit = new TextBox();
            this.browse_btn = new Button();
            this.group.SuspendLayout();
            this.SuspendLayout();
            //
            // path_edit
            //
            this.path_edit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.path_edit.Location = new System.Drawing.Point(6, 17);
            this.path_edit.Name = "path_edit";
            this.path_edit.Size = new System.Drawing.Size(440, 20);
            //
            // browse_btn
            //
            this.browse_btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.browse_btn.Location = new System.Drawing.Point(466, 15);
            this.browse_btn.Name = "browse_btn";
            this.browse_btn.Size = new System.Drawing.Size(28, 23);
            this.browse_btn.Text = "...";
            this.browse_btn.Click += new EventHandler(this.Browse_Click);
            //
            // group
            //
            this.group.Size = new System.Drawing.Size(503, 50);
            this.group.Dock = DockStyle.Fill;
            this.group.Controls.Add(this.path_edit);
            this.group.Controls.Add(this.browse_btn);
            //
            // FileLocalizator
            //
            this.Controls.Add(this.group);
            this.Name = "FileLocalizator";
            this.Size = new System.Drawing.Size(503, 50);
            this.group.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

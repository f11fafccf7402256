/*
 * Import form that stacks four controls from top to bottom, each starting where the previous one
 * ends, and wires their events. The constructor only stores its arguments, so Initialize must run
 * before CRC or any control is used. A subclass may override Initialize, InitLabels and
 * OnServerSelected, which is empty here. When the user picks another projection, a valid range in
 * the fields is rewritten in that projection.
 */
using System.Windows.Forms;
using DotSpatial.Projections;
using GIS.Controls;
using Library;

namespace GIS.Dialog
{
    /// <summary>
    /// okno importu danych z serwera GIS: serwer, warstwy, zasieg i odwzorowanie
    /// </summary>
    public class Gis_Import_dlg : Form
    {
        protected ITextProvider _txts;
        protected ServerSelector gisServers;
        protected LayersTree datas;
        protected RangeEdit range;
        protected CRCList crc;
        private Projections _projections;
        private ProjectionInfo _activeProjection;

        public Gis_Import_dlg(ITextProvider texts, Projections projections, ProjectionInfo activeProjection)
        {
            _txts = texts;
            _projections = projections;
            _activeProjection = activeProjection;
        }

        /// <summary>
        /// wybrane odwzorowanie
        /// </summary>
        public ProjectionInfo CRC { get { return crc.Selected; } }

        /// <summary>
        /// tworzy i rozmieszcza kontrolki (od gory do dolu)
        /// </summary>
        public virtual void Initialize()
        {
            gisServers = new ServerSelector(_txts);
            datas = new LayersTree(_txts);
            range = new RangeEdit(_txts);
            crc = new CRCList(_txts);

            int top = DefaultMargin.Top;
            foreach (Control control in new Control[] { gisServers, datas, range, crc })
            {
                control.Location = new System.Drawing.Point(DefaultMargin.Left, top);
                // Width comes from the client size at the time of the call. The anchor then
                // stretches each control whenever the form is resized.
                control.Width = calCtrlWidt_Without_UnoifficialDataField();
                control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                Controls.Add(control);
                // The next control starts at this one's bottom. For example, ServerSelector, 50
                // high at top 3, puts LayersTree at top 53.
                top = control.Bottom;
            }

            // Runs before the handler is attached, so preselecting the active projection raises no
            // CRCChanged.
            crc.Display(_projections, _activeProjection);
            gisServers.ServerSelected += OnServerSelected;
            crc.CRCChanged += OnCRCChanged;
            InitLabels();
        }

        protected virtual void InitLabels()
        {
            Text = _txts.get("IDS_Import_dlg_title");
        }

        protected virtual void OnServerSelected(object sender, ServerEventArgs e)
        {
        }

        /// <summary>
        /// przelicza zasieg do nowo wybranego odwzorowania; pusty lub bledny zostaje
        /// </summary>
        private void OnCRCChanged(ProjectionInfo from, ProjectionInfo to)
        {
            // The values currently in the fields are converted on every change. Switching to
            // another projection and back therefore gives a box rebuilt from converted corners,
            // not the values first typed.
            if (BBox.IsValid(range.Bbox)) range.Range = GIS.CRC.BBoxConverter.Convert(range.Bbox, from, to);
        }

        /// <summary>
        /// szerokosc kontrolek: cale okno bez marginesow
        /// </summary>
        protected int calCtrlWidt_Without_UnoifficialDataField()
        {
            return ClientSize.Width - DefaultMargin.Horizontal;
        }

        public void Print(string msg)
        {
            MessageBox.Show(this, msg, Text);
        }

        public void Print(WMS.WMS_Importer.Status status)
        {
            // The text ID is built from the status member's name appended to IDS_GIS_Status_.
            Print(_txts.get("IDS_GIS_Status_" + status));
        }
    }
}

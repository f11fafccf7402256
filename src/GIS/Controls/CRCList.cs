/*
 * A drop-down of projections shown by their EPSG authority code, whose item index matches the list
 * given to Display, and which raises CRCChanged with the old and new projection when the selection
 * changes. _previous holds the last selection so the handler can report both. Display clears
 * _previous while it refills and preselects, so loading the list raises no event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DotSpatial.Projections;
using Library;

namespace GIS.Controls
{
    /// <summary>
    /// lista odwzorowan pokazywanych jako EPSG:kod
    /// </summary>
    public class CRCList : GisControl
    {
        private List<ProjectionInfo> _projections = new List<ProjectionInfo>();
        private ComboBox crc_list;
        private ProjectionInfo _previous;

        /// <summary>
        /// uzytkownik zmienil odwzorowanie: poprzednie, nowe
        /// </summary>
        public event Action<ProjectionInfo, ProjectionInfo> CRCChanged;

        public CRCList(ITextProvider texts) : base(texts, "IDS_GIS_CRC_group", 45)
        {
            crc_list = Add(new ComboBox(), "crc_list", 6, 16, 200, AnchorStyles.Top | AnchorStyles.Left);
            crc_list.DropDownStyle = ComboBoxStyle.DropDownList;
            crc_list.SelectedIndexChanged += (s, e) =>
            {
                var from = _previous;
                _previous = Selected;
                // Skips the first selection after Display, because from is still null. Also skips
                // a change to no selection (index -1), for example when Display gets a projection
                // that is not in the list and IndexOf gives -1.
                if (from != null && _previous != null) CRCChanged?.Invoke(from, _previous);
            };
        }

        public void Display(List<ProjectionInfo> projections, ProjectionInfo selected)
        {
            _previous = null;
            _projections = projections;
            crc_list.Items.Clear();
            projections.ForEach(n => crc_list.Items.Add("EPSG:" + n.AuthorityCode));
            crc_list.SelectedIndex = projections.IndexOf(selected);
            _previous = Selected;
        }

        /// <summary>
        /// wybrane odwzorowanie; null gdy zadne
        /// </summary>
        public ProjectionInfo Selected
        {
            get { return crc_list.SelectedIndex < 0 ? null : _projections[crc_list.SelectedIndex]; }
        }

        public bool IsValidCRS()
        {
            return Mark(crc_list, Selected != null, "IDS_GIS_CRC_error");
        }
    }
}

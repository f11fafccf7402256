using System.Windows.Forms;
using Library;

namespace GIS.Controls
{
    /// <summary>
    /// kontrolka okna importu: ramka z opisem i oznaczanie blednych pol
    /// </summary>
    public abstract class GisControl : UserControl
    {
        private ITextProvider _texts;
        private GroupBox group = new GroupBox();
        private ErrorProvider errorProvider = new ErrorProvider();

        protected GisControl(ITextProvider texts, string groupID, int height)
        {
            _texts = texts;
            Size = new System.Drawing.Size(503, height);
            group.Text = texts.get(groupID);
            group.Dock = DockStyle.Fill;
            Controls.Add(group);
        }

        /// <summary>
        /// dodaje kontrolke do ramki
        /// </summary>
        protected T Add<T>(T control, string name, int x, int y, int width, AnchorStyles anchor) where T : Control
        {
            control.Name = name;
            control.Location = new System.Drawing.Point(x, y);
            control.Width = width;
            control.Anchor = anchor;
            group.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// oznacza kontrolke bledem errorID, gdy nie jest poprawna
        /// </summary>
        protected bool Mark(Control control, bool isValid, string errorID)
        {
            errorProvider.SetError(control, isValid ? null : _texts.get(errorID));
            return isValid;
        }
    }
}

/*
 * Four text boxes for a box's min X, min Y, max X and max Y, laid out in columns 125 pixels apart
 * with a label above each. Range writes a BBox into them and Bbox reads one back. Both use the
 * invariant culture, so a dot is the decimal separator whatever the user's locale. IsRangeValid
 * checks the box that was read back with BBox.IsValid.
 */
using System.Globalization;
using System.Windows.Forms;
using Library;

namespace GIS.Controls
{
    /// <summary>
    /// zasieg: min X, min Y, max X, max Y
    /// </summary>
    public class RangeEdit : GisControl
    {
        private static readonly string[] names = { "minX", "minY", "maxX", "maxY" };
        private TextBox[] edits = new TextBox[4];

        public RangeEdit(ITextProvider texts) : base(texts, "IDS_GIS_Range_group", 62)
        {
            for (int i = 0; i < 4; i++)
            {
                // Column i starts at 6 + i*125, so maxX (i=2) starts at 256. The label's text ID
                // and both control names are built from names[i].
                var label = Add(new Label(), names[i] + "_label", 6 + i * 125, 16, 115, AnchorStyles.Top | AnchorStyles.Left);
                label.Text = texts.get("IDS_GIS_Range_" + names[i]);
                label.Height = 14;
                edits[i] = Add(new TextBox(), names[i] + "_edit", 6 + i * 125, 32, 115, AnchorStyles.Top | AnchorStyles.Left);
            }
        }

        /// <summary>
        /// wypelnia pola zasiegiem; null je czysci
        /// </summary>
        public BBox Range
        {
            set
            {
                double[] values = value == null ? null : new[] { value.Min.X, value.Min.Y, value.Max.X, value.Max.Y };
                for (int i = 0; i < 4; i++)
                    edits[i].Text = values == null ? "" : values[i].ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// zasieg z pol; pole, ktore nie jest liczba, daje NaN
        /// </summary>
        public BBox Bbox
        {
            get
            {
                var values = new double[4];
                for (int i = 0; i < 4; i++)
                    if (!double.TryParse(edits[i].Text, NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                        values[i] = double.NaN;
                return new BBox(values[0], values[1], values[2], values[3]);
            }
        }

        public bool IsRangeValid()
        {
            // The error mark is placed next to the last edit, maxY, whichever field is actually
            // wrong.
            return Mark(edits[3], BBox.IsValid(Bbox), "IDS_GIS_Range_error");
        }
    }
}

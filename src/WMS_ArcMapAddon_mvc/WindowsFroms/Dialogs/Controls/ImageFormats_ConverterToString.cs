/*
 * Gives a property-grid string converter a closed dropdown of three fixed strings: standard values
 * are supported and exclusive, so the grid offers only these entries and not free text.
 */
using System.Collections.Generic;

namespace WMS
{
    using global::System.Collections.Generic;
    using global::System.ComponentModel;

    public class ImagesStringConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new List<string>() { "abc", "def", "qwe" });
        }
    }
}

/*
 * Supplies a property-grid string converter whose dropdown offers exactly three fixed strings, and
 * because the standard values are exclusive, the grid accepts only those strings and no typed
 * text.
 */
using System.Collections.Generic;

namespace WMS
{
    using System.ComponentModel;
    using global::System.Collections.Generic;

    public class CRSsStringConverter : StringConverter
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
            return new StandardValuesCollection(new List<string>() { "123", "234", "345" });
        }
    }
}

/*
 * Lets a PropertyGrid show a bool as 是 or 否 and read those two words back, leaving every other
 * case to BooleanConverter.
 */
using System.ComponentModel;
using System.Globalization;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    /// <summary>
    /// A bool shown and chosen as 是 / 否.
    /// </summary>
    public class YesNoConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool b)
            {
                return b ? "是" : "否";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Any other text, such as "True", and any non-string value fall through to
            // BooleanConverter.
            switch (value as string)
            {
                case "是": return true;
                case "否": return false;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}

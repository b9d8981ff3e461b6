/*
 * Double converters for the property grid whose text form is set by a composite format string. The
 * base applies FmtString using the given culture, or the current culture when none is given, and
 * the subclasses only change the format. DoubleTrimConverter instead cuts the text off at a long
 * run of zeros or nines.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    /// <summary>
    /// A double whose text is FmtString formatted.
    /// </summary>
    public class DoubleConverter : System.ComponentModel.DoubleConverter
    {
        protected virtual string FmtString { get; set; } = "{0}";

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is double)
            {
                // With Double1Converter 3.14159 shows as "3.1", and with Double8Converter it shows
                // as "3.14159" because # digits drop trailing zeros. Conversion from text stays
                // with the base DoubleConverter.
                return string.Format(culture ?? CultureInfo.CurrentCulture, FmtString, value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    public class Double0Converter : DoubleConverter
    {
        protected override string FmtString { get; set; } = "{0:F0}";
    }

    public class Double1Converter : DoubleConverter
    {
        protected override string FmtString { get; set; } = "{0:F1}";
    }

    public class Double8Converter : DoubleConverter
    {
        protected override string FmtString { get; set; } = "{0:0.########}";
    }

    public class DoubleTrimConverter : DoubleConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                string src = Convert.ToString(value);
                // Only a '.' separator is looked for, so text in a culture with another decimal
                // mark passes through unchanged. Four zeros, or failing that four nines, after the
                // point mark where digits stop being kept: "1.2500001" has 0000 at index 4, giving
                // two # and "1.25", and "2.39999998" gives one # and "2.4".
                int pos = src.IndexOf('.');
                if (pos > 0)
                {
                    int pos0 = src.IndexOf("0000", pos);
                    if (pos0 < 0)
                    {
                        pos0 = src.IndexOf("9999", pos);
                    }
                    if (pos0 > 0)
                    {
                        string fmt = "{0:0.";
                        for (int i = 0; i < pos0 - pos - 1; i++)
                        {
                            fmt += "#";
                        }
                        fmt += "}";
                        return string.Format(fmt, value);
                    }
                }
                return Convert.ToString(value);
            }
            else
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}

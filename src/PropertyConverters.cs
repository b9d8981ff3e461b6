using System.ComponentModel;
using System.Globalization;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// A value shown as "a,b" text, parsed back and expanded to its members. An edit of a member
    /// makes a new value through CreateInstance, which the owner's setter then receives.
    /// </summary>
    public abstract class PropertyPairConvert : ExpandableObjectConverter
    {
        protected abstract object Parse(ITypeDescriptorContext context, string text);

        /// <summary>
        /// The text of value, or null when value is not of the converter's type.
        /// </summary>
        protected abstract string Format(object value);

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string text ? Parse(context, text) : base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return destinationType == typeof(string) && Format(value) is string text ? text : base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) => true;
    }

    /// <summary>
    /// A double row: DoubleTrimConverter's text, without float noise.
    /// </summary>
    public class PropertyDoubleConverter : Converter.DoubleTrimConverter
    {
    }

    /// <summary>
    /// An int row.
    /// </summary>
    public class PropertyIntConverter : Int32Converter
    {
    }

    /// <summary>
    /// A Font row: its name and size, expandable to its members.
    /// </summary>
    public class FontPropertyConvert : FontConverter
    {
    }

    /// <summary>
    /// A Color or Color? row shown as "R, G, B" and parsed back from it.
    /// </summary>
    public class PropertyColorIndicatorConvert : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                return TextColorCellEditingControl.GetColorFromRGB(text);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Color color)
            {
                return TextColorCellEditingControl.GetRgbFromColor(color);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// What SymbolLocateConvert is for SymbolLocate, for LocationLocate: "Begin,End,Step" text,
    /// parsed back, expandable.
    /// </summary>
    public class LocationLocateConvert : SymbolLocateConvert
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(LocationLocate))
            {
                return new LocationLocate((LocationLocate)value);
            }
            if (value is LocationLocate locate)
            {
                value = new SymbolLocate { Begin = locate.Begin, End = locate.End, Step = locate.Step };
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var result = base.ConvertFrom(context, culture, value);
            return result is SymbolLocate locate ? new LocationLocate { Begin = locate.Begin, End = locate.End, Step = locate.Step } : result;
        }
    }

    /// <summary>
    /// The drop-down of scale-bar unit names. An int converts to the name at that index and a name
    /// to its index; a name not in Units gives 0, as ProportionProperty.ProportionUnit sends.
    /// </summary>
    public class UnitConverter : StringConverter
    {
        public static readonly string[] Units = { "米", "千米" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) => new StandardValuesCollection(Units);

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(int) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is int index)
            {
                return Units[index];
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(int))
            {
                return Math.Max(0, Array.IndexOf(Units, value));
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

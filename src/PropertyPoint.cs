using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// A point shown as "x,y" that expands to X and Y.
    /// </summary>
    [TypeConverter(typeof(PropertyPointConvert))]
    public class PropertyPoint
    {
        public PropertyPoint()
        {
        }

        public PropertyPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        [XmlAttribute]
        [NotifyParentProperty(true)]
        public double X { get; set; }

        [XmlAttribute]
        [NotifyParentProperty(true)]
        public double Y { get; set; }
    }

    /// <summary>
    /// An edit of X or Y builds a new point, so it reaches the owner's setter even where the getter
    /// hands out a new point each time.
    /// </summary>
    public class PropertyPointConvert : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                var pair = PropertyHelper.SplitStringToDoublePair(text);
                return new PropertyPoint(pair.Item1, pair.Item2);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is PropertyPoint point)
            {
                return $"{point.X},{point.Y}";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) => true;

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            return new PropertyPoint((double)propertyValues["X"], (double)propertyValues["Y"]);
        }
    }
}

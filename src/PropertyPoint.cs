using System.Collections;
using System.ComponentModel;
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
    public class PropertyPointConvert : PropertyPairConvert
    {
        protected override object Parse(ITypeDescriptorContext context, string text)
        {
            var pair = PropertyHelper.SplitStringToDoublePair(text);
            return new PropertyPoint(pair.Item1, pair.Item2);
        }

        protected override string Format(object value) => value is PropertyPoint point ? FormattableString.Invariant($"{point.X},{point.Y}") : null;

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            return new PropertyPoint((double)propertyValues["X"], (double)propertyValues["Y"]);
        }
    }
}

using System.Collections;
using System.ComponentModel;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// A size; with FixScale an edit of one side keeps the width-to-height ratio.
    /// </summary>
    public struct PropertySize
    {
        [DisplayName("宽度")]
        [NotifyParentProperty(true)]
        public double Width { get; set; }

        [DisplayName("高度")]
        [NotifyParentProperty(true)]
        public double Height { get; set; }

        [DisplayName("固定比例")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(Converter.YesNoConverter))]
        public bool FixScale { get; set; }
    }

    /// <summary>
    /// Shows a SizeF as "width,height", parses it back and expands it.
    /// </summary>
    public class PropertySizeConvert : PropertyPairConvert
    {
        protected override object Parse(ITypeDescriptorContext context, string text)
        {
            var pair = PropertyHelper.SplitStringToFloatPair(text);
            return new SizeF(pair.Item1, pair.Item2);
        }

        protected override string Format(object value) => value is SizeF size ? FormattableString.Invariant($"{size.Width},{size.Height}") : null;

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            return new SizeF((float)propertyValues["Width"], (float)propertyValues["Height"]);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return TypeDescriptor.GetProperties(typeof(SizeF), attributes).Sort(new[] { "Width", "Height" });
        }
    }

    /// <summary>
    /// Shows a PropertySize as "width,height", parses it back and expands it. The sides are
    /// compared with the row's current value, so with FixScale the side left alone follows the
    /// edited one.
    /// </summary>
    public class PropertyScaleSizeConvert : PropertyPairConvert
    {
        protected override object Parse(ITypeDescriptorContext context, string text)
        {
            var pair = PropertyHelper.SplitStringToDoublePair(text);
            var old = CurrentValue(context);
            return Scaled(old, new PropertySize { Width = pair.Item1, Height = pair.Item2, FixScale = old.FixScale });
        }

        protected override string Format(object value) => value is PropertySize size ? FormattableString.Invariant($"{size.Width},{size.Height}") : null;

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            var edited = new PropertySize
            {
                Width = (double)propertyValues["Width"],
                Height = (double)propertyValues["Height"],
                FixScale = (bool)propertyValues["FixScale"],
            };
            return Scaled(CurrentValue(context), edited);
        }
        private static PropertySize CurrentValue(ITypeDescriptorContext context)
        {
            // Mono's grid hands over the edited member's row, whose instance is the old size.
            if (context?.Instance is PropertySize old)
            {
                return old;
            }
            if (context?.PropertyDescriptor == null)
            {
                return default;
            }
            var fallback = context.PropertyDescriptor.GetValue(context.Instance);
            return PropertyHelper.GetOriginalProperty(context, fallback) is PropertySize size ? size : default;
        }

        private static PropertySize Scaled(PropertySize old, PropertySize edited)
        {
            if (edited.FixScale && old.Width != 0 && old.Height != 0)
            {
                if (edited.Width != old.Width && edited.Height == old.Height)
                {
                    edited.Height = edited.Width * old.Height / old.Width;
                }
                else if (edited.Height != old.Height && edited.Width == old.Width)
                {
                    edited.Width = edited.Height * old.Width / old.Height;
                }
            }
            return edited;
        }
    }
}

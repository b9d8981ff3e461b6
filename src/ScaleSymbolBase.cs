/*
 * Lets SymbolLocate be edited either as one comma-separated text value or as an expandable group
 * in a property grid. SymbolLocateConvert writes Begin, End and Step in that order and parses the
 * same three fields back. SymbolOther holds the flag word and a decimal count used by scale
 * symbols.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    public class SymbolLocateConvert : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext? context, Type? destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            else if (destinationType == typeof(SymbolLocate)) return true;
            return base.CanConvertTo(context, destinationType);
        }
        public override object? ConvertTo(ITypeDescriptorContext? context,
                                       System.Globalization.CultureInfo? culture,
                                       object? value,
                                       Type destinationType)
        {

            // A null value skips this branch and falls through to the base converter; a default
            // SymbolLocate becomes "-1000,-2000,200".
            if (destinationType == typeof(string) && value != null)
            {
                SymbolLocate? t = (SymbolLocate)value;
                // Numbers are written and parsed with the invariant culture, as the comma separates
                // them.
                var invariant = System.Globalization.CultureInfo.InvariantCulture;
                return t.Begin.ToString(invariant) + "," + t.End.ToString(invariant) + "," + t.Step.ToString(invariant);

            }
            else if (destinationType == typeof(SymbolLocate))
            {
                // Returns a fresh copy, so the result does not share the original instance.
                return new SymbolLocate((SymbolLocate)value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }


        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object? ConvertFrom(ITypeDescriptorContext? context,
                                      System.Globalization.CultureInfo? culture,
                                      object value)
        {
            if (value is string)
            {
                // Any failure becomes an ArgumentException that quotes the input, for example
                // fewer than three fields (an index error) or non-numeric text.
                try
                {
                    string s = (string)value;
                    // Fields beyond the third are ignored, so "1,2,3,4" gives Begin 1, End 2 and
                    // Step 3; double.Parse accepts spaces around each number.
                    string[] xy = s.Split(',');
                    SymbolLocate lo = new SymbolLocate();
                    var invariant = System.Globalization.CultureInfo.InvariantCulture;
                    lo.Begin = double.Parse(xy[0], invariant);
                    lo.End = double.Parse(xy[1], invariant);
                    lo.Step = double.Parse(xy[2], invariant);
                    return lo;
                }
                catch
                {
                    throw new ArgumentException("输入错误，无法将“" + (string)value + "”转换为  SymbolLocate 类型");
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Returning the instance's own properties lets the grid expand Begin, End and Step as
        /// child rows.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext? context)
        {
            return true;
        }

        public override PropertyDescriptorCollection? GetProperties(
           ITypeDescriptorContext? context, object value, Attribute[]? attributes)
        {
            return TypeDescriptor.GetProperties(value, attributes);
        }

    }
    /// <summary>
    /// 对位置进行定位计算的参数  多个点集还有一个步长参数 （-StepSize 参数）
    /// </summary>
    [TypeConverter(typeof(SymbolLocateConvert))]
    public class SymbolLocate
    {
        /// <summary>
        /// 开始桩号
        /// </summary>
        [XmlAttribute]
        [NotifyParentProperty(true)]
        public double Begin { get; set; } = -1000;
        /// <summary>
        /// 结束桩号
        /// </summary>
        [XmlAttribute]
        [NotifyParentProperty(true)]
        public double End { get; set; } = -2000;
        /// <summary>
        /// 步长
        /// </summary>
        [XmlAttribute]
        [NotifyParentProperty(true)]
        public double Step { get; set; } = 200;

        /// <summary>
        /// Leaves the defaults Begin -1000, End -2000 and Step 200.
        /// </summary>
        public SymbolLocate()
        {

        }

        /// <summary>
        /// Copies the three values; other must not be null, since it is dereferenced.
        /// </summary>
        public SymbolLocate(SymbolLocate other)
        {
            this.Begin = other.Begin;
            this.End = other.End;
            this.Step = other.Step;

        }

    }

    /// <summary>
    /// 刻度型符号 其它参数  用状态字区分显示效果  等同网格坐标处理
    /// </summary>
    public class SymbolOther
    {
        /// <summary>
        /// Holds bit flags that CurveScaleSymbol's toggles and its CurveType read and write.
        /// </summary>
        [XmlAttribute]
        public int Style
        {
            get; set;
        }

        [XmlAttribute]
        public int Decimal
        {
            get; set;
        }
    }
}

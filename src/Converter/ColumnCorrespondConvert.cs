/*
 * Drop-down converters for string properties in a property grid that pick either a column number
 * or a comparison condition. Each column converter casts the object being edited to one specific
 * property class, reads its ColumnLength text and offers the numbers 1 to ColumnLength followed by
 * a final "无" entry. The column classes differ only in the type they cast to.
 * ConditionDeletionConvert instead offers a fixed set of five threshold comparisons. Every
 * converter here returns true from GetStandardValuesSupported so the grid shows the list, and none
 * overrides GetStandardValuesExclusive.
 */
using EltaVik.SigmaDrawerStyle;
using System;
using System.ComponentModel;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    /// <summary>
    /// 专门用于属性窗口中选项框列编号赋值的转换器
    /// </summary>
    public class ColumnCorrespondConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The edited object must be a PointInfoProperty, or this cast throws
            // InvalidCastException.
            PointInfoProperty st = (PointInfoProperty)context.Instance;
            // When ColumnLength is null, this one-slot array is what gets returned, with its slot
            // never assigned.
            string[] str = new string[1];
            if (st.ColumnLength != null)
            {
                // One slot more than the column count leaves room for the closing "无" entry.
                // ColumnLength text that is not an integer makes int.Parse throw FormatException.
                str = new string[int.Parse(st.ColumnLength) + 1];
                // Every slot is numbered from 1 and then the last one is overwritten. For
                // ColumnLength "3" the array is 4 long, becomes "1","2","3","4", and ends as
                // "1","2","3","无".
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = (i + 1).ToString();
                }
                // With ColumnLength "0" this leaves "无" as the only choice.
                str[int.Parse(st.ColumnLength)] = "无";
            }
            return new StandardValuesCollection(str);
        }

        /// <summary>
        /// Returning true makes the grid show GetStandardValues as a drop-down for this property.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// 专门用于属性窗口中选项框列编号赋值的转换器
    /// </summary>
    public class ScatterColumnCorrespondConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Builds the same numbered list as ColumnCorrespondConvert, read from a
            // ScatterPointInfoProperty; any other instance type makes the cast throw.
            ScatterPointInfoProperty st = (ScatterPointInfoProperty)context.Instance;
            string[] str = new string[1];
            if (st.ColumnLength != null)
            {
                str = new string[int.Parse(st.ColumnLength) + 1];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = (i + 1).ToString();
                }
                str[int.Parse(st.ColumnLength)] = "无";
            }
            return new StandardValuesCollection(str);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// 专门用于属性窗口中选项框列编号赋值的转换器
    /// </summary>
    public class CrossPointColumnCorrespondConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Here the column count comes from a CrossPointProperty, and the list is built the
            // same way, ending in "无".
            CrossPointProperty st = (CrossPointProperty)context.Instance;
            string[] str = new string[1];
            if (st.ColumnLength != null)
            {
                str = new string[int.Parse(st.ColumnLength) + 1];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = (i + 1).ToString();
                }
                str[int.Parse(st.ColumnLength)] = "无";
            }
            return new StandardValuesCollection(str);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// 专门用于属性窗口中选项框列编号赋值的转换器
    /// </summary>
    public class FractionPointColumnCorrespondConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Reads ColumnLength from a FractionPointProperty and offers 1 to that count, followed
            // by "无".
            FractionPointProperty st = (FractionPointProperty)context.Instance;
            string[] str = new string[1];
            if (st.ColumnLength != null)
            {
                str = new string[int.Parse(st.ColumnLength) + 1];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = (i + 1).ToString();
                }
                str[int.Parse(st.ColumnLength)] = "无";
            }
            return new StandardValuesCollection(str);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// 专门用于属性窗口中选项框列编号赋值的转换器
    /// </summary>
    public class LineClassColumnCorrespondConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The edited object must be a LineClassInfoProperty; the list is built exactly as in
            // the other column converters.
            LineClassInfoProperty st = (LineClassInfoProperty)context.Instance;
            string[] str = new string[1];
            if (st.ColumnLength != null)
            {
                str = new string[int.Parse(st.ColumnLength) + 1];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = (i + 1).ToString();
                }
                str[int.Parse(st.ColumnLength)] = "无";
            }
            return new StandardValuesCollection(str);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// 专门用于属性窗口中选项框列编号赋值的转换器
    /// </summary>
    public class LineClass123ColumnCorrespondConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Same numbering, cast to LineClassInfoProperty123; a LineClassInfoProperty instance
            // would not pass this cast.
            LineClassInfoProperty123 st = (LineClassInfoProperty123)context.Instance;
            string[] str = new string[1];
            if (st.ColumnLength != null)
            {
                str = new string[int.Parse(st.ColumnLength) + 1];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = (i + 1).ToString();
                }
                str[int.Parse(st.ColumnLength)] = "无";
            }
            return new StandardValuesCollection(str);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// 专门用于属性窗口中选项框列编号赋值的转换器
    /// </summary>
    public class AverageMethodFirstColumnCorrespondConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Column choices for an AverageMethodFirstProperty, built from its ColumnLength with
            // "无" as the last entry.
            AverageMethodFirstProperty st = (AverageMethodFirstProperty)context.Instance;
            string[] str = new string[1];
            if (st.ColumnLength != null)
            {
                str = new string[int.Parse(st.ColumnLength) + 1];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = (i + 1).ToString();
                }
                str[int.Parse(st.ColumnLength)] = "无";
            }
            return new StandardValuesCollection(str);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// 专门用于属性窗口中选项框列编号赋值的转换器
    /// </summary>
    public class AverageMethodSecondColumnCorrespondConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Column choices for an AverageMethodSecondProperty, built the same way as for the
            // first-method property.
            AverageMethodSecondProperty st = (AverageMethodSecondProperty)context.Instance;
            string[] str = new string[1];
            if (st.ColumnLength != null)
            {
                str = new string[int.Parse(st.ColumnLength) + 1];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = (i + 1).ToString();
                }
                str[int.Parse(st.ColumnLength)] = "无";
            }
            return new StandardValuesCollection(str);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// 属性窗口中门限值比较条件选项的转换器
    /// </summary>
    public class ConditionDeletionConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The five captions are fixed and do not depend on the edited object. They run from
            // less-than through equal to greater-than the threshold.
            return new StandardValuesCollection(new string[] { "<门限值", "<=门限值", "=门限值", ">=门限值", ">门限值" });
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// 专门用于属性窗口中选项框列编号赋值的转换器
    /// </summary>
    public class OffsetMethodColumnCorrespondConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Reads the column count from an OffsetMethodProperty and returns 1 to that count,
            // followed by "无".
            OffsetMethodProperty st = (OffsetMethodProperty)context.Instance;
            string[] str = new string[1];
            if (st.ColumnLength != null)
            {
                str = new string[int.Parse(st.ColumnLength) + 1];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = (i + 1).ToString();
                }
                str[int.Parse(st.ColumnLength)] = "无";
            }
            return new StandardValuesCollection(str);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// 专门用于属性窗口中选项框列编号赋值的转换器
    /// </summary>
    public class WellPositionPropertyCorrespondConvert : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Reads the column count from a WellPositionProperty; an empty ColumnLength text makes
            // int.Parse throw, as in the other column converters.
            WellPositionProperty st = (WellPositionProperty)context.Instance;
            string[] str = new string[1];
            if (st.ColumnLength != null)
            {
                str = new string[int.Parse(st.ColumnLength) + 1];
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = (i + 1).ToString();
                }
                str[int.Parse(st.ColumnLength)] = "无";
            }
            return new StandardValuesCollection(str);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}

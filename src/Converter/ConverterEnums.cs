/*
 * Supplies Chinese display labels for selected values of the curve-type, text-style and
 * two-sided-mark enums. Each class derives from EnumConverter<T> and overrides CreateMaps to build
 * a dictionary from enum value to label for that base. Only the values listed in a map get a
 * label, so each converter exposes a chosen subset of its enum.
 */
using System.ComponentModel;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    /// <summary>
    /// 曲线类型类型转换器
    /// </summary>
    public class LineTypeLiteConverter : EnumConverter<LineType>
    {

        protected override Dictionary<LineType, string> CreateMaps()
        {
            // Composite values are keyed whole: PLINE_BC is PLINE_CLOSE 0x40 plus PLINE_BEZIER
            // 0x80, giving 0xC0, and PLINE_SPLINEC is 0x40 plus PLINE_SPLINE 0x100, giving 0x140,
            // so each combination shows as one label.
            Dictionary<LineType, string> myMaps = new()
            {
                { LineType.PLINE_ZERO, "原始" },
                { LineType.PLINE_BEZIER, "B样条光滑" },
                { LineType.PLINE_BC, "B样条光滑+闭合" },
                { LineType.PLINE_SPLINE, "三次样条光滑" },
                { LineType.PLINE_SPLINEC, "三次样条光滑+闭合" },
            };

            // A new dictionary is built on each call; keys must stay distinct, since a duplicate
            // in the initializer throws ArgumentException.
            return myMaps;
        }
    }

    /// <summary>
    /// 曲线文字标注样式转换器
    /// </summary>
    public class CurveNameLineTypeConverter : EnumConverter<LineType>
    {

        protected override Dictionary<LineType, string> CreateMaps()
        {
            Dictionary<LineType, string> myMaps = new()
            {
                { LineType.PLINE_MARK_NAME_NUM, "数目" },
                { LineType.PLINE_MARK_NAME_STEP, "步长" },
            };

            return myMaps;
        }
    }

    /// <summary>
    /// 文字水平对齐方式转换器
    /// </summary>
    public class AlignHorizionConverter : EnumConverter<TextStyleFlags>
    {

        protected override Dictionary<TextStyleFlags, string> CreateMaps()
        {
            // Covers only the single-line horizontal bits 0x1, 0x2 and 0x4; the sibling converters
            // take the multi-line, vertical and frame bit groups of the same enum.
            Dictionary<TextStyleFlags, string> myMaps = new()
            {
                { TextStyleFlags.alignLeft, "居左" },
                { TextStyleFlags.alignCenterH, "居中" },
                { TextStyleFlags.alignRight, "居右" }
            };

            return myMaps;
        }
    }

    /// <summary>
    /// 文字多行水平对齐方式转换器
    /// </summary>
    public class AlignHorizionMultConverter : EnumConverter<TextStyleFlags>
    {

        protected override Dictionary<TextStyleFlags, string> CreateMaps()
        {
            Dictionary<TextStyleFlags, string> myMaps = new()
            {
                { TextStyleFlags.alignLeftMult, "左对齐"},
                { TextStyleFlags.alignCenterMult, "居中对齐"},
                { TextStyleFlags.alignRightMult, "右对齐"}
            };

            return myMaps;
        }
    }

    /// <summary>
    /// 文字垂直对齐方式转换器
    /// </summary>
    public class AlignVerticalConverter : EnumConverter<TextStyleFlags>
    {
        protected override Dictionary<TextStyleFlags, string> CreateMaps()
        {
            // The three vertical bits 0x8, 0x10 and 0x20 add up to 0x38, the alignAllV mask, which
            // is left out of the map.
            Dictionary<TextStyleFlags, string> myMaps = new()
            {
                { TextStyleFlags.alignTop, "居上" },
                { TextStyleFlags.alignCenterV, "居中" },
                { TextStyleFlags.alignBottom, "居下" },
            };

            return myMaps;
        }
    }

    /// <summary>
    /// 文字边框类型转换器
    /// </summary>
    public class BorderTypeConverter : EnumConverter<TextStyleFlags>
    {
        protected override Dictionary<TextStyleFlags, string> CreateMaps()
        {
            // The four frame bits 0x40, 0x80, 0x100 and 0x200 together form the frameAll mask
            // 0x3c0, which has no label here.
            Dictionary<TextStyleFlags, string> myMaps = new()
            {
                { TextStyleFlags.frameNull, "空" },
                { TextStyleFlags.frameRect, "矩形" },
                { TextStyleFlags.frameCircle, "圆" },
                { TextStyleFlags.frameEllipse,"椭圆" },
            };
            return myMaps;
        }
    }

    /// <summary>
    /// 文字标注间隔符样式转换器
    /// </summary>
    public class TwoMarkTypeConverter : EnumConverter<TwoMarkType>
    {

        protected override Dictionary<TwoMarkType, string> CreateMaps()
        {
            // PLINE_FAL_DIS_ALL, the OR of both values, has no label, so only the two single
            // choices are offered.
            Dictionary<TwoMarkType, string> myMaps = new()
            {
                { TwoMarkType.PLINE_FAL_DIS_IN, "两符号间的距离" },
                { TwoMarkType.PLINE_FAL_DIS_HEAD, "到曲线两端的距离" },
            };

            return myMaps;
        }
    }
}

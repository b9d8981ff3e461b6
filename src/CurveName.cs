/*
 * Holds the settings for the name label of a curve and exposes them to a property grid ordered by
 * PropertyOrder. The saved state is the Type attribute string, the NameBase attributes and the
 * LogFont under Font. The grid properties are XmlIgnore wrappers over these, converting on each
 * access. Choosing the label type also sets the inherited TypeName to one of two CurveStyleType
 * names.
 */
using EltaVik.SigmaDrawerStyle.Converter;
using EltaVikDrawLib;
using SigmaDrawerStyle;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    ///  标题，名字具体显示方式结合Codeview来设置
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    [XmlRoot("CurveName")]
    public class CurveName : CurveView
    {
        /// <summary>
        /// Raw text of the Type attribute. NameViewType parses it on each read, so any string can
        /// be held here, including one that names no enum member.
        /// </summary>
        private string _ViewType;
        [Browsable(false)]
        [XmlAttribute("Type")]
        public string ViewType
        {
            get
            {
                return _ViewType;
            }
            set
            {
                _ViewType = value;
            }
        }

        [Browsable(false)]
        [XmlElement("Base")]
        public NameBase Base { get; set; } = new NameBase();

        private System.Drawing.Font _TextFont;
        [Browsable(false)]
        [XmlElement("Font")]
        public LogFont FontStyle { get; set; } = LogFont.Default;

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("类型")]
        [PropertyOrder(1)]
        [TypeConverter(typeof(CurveNameStyleTypeConverter))]
        public CurveNameStyleType NameViewType
        {
            get
            {
                // Enum.TryParse also accepts numeric text, so "5" yields that number as a
                // CurveNameStyleType even if no member has it; null or other unparsable text falls
                // back to NameHead.
                if (Enum.TryParse(_ViewType, out CurveNameStyleType tobj))
                {
                    return tobj;
                }
                else
                    return CurveNameStyleType.NameHead;
            }
            set
            {
                // Storing the member name rather than the number keeps the Type attribute readable
                // and parseable by the getter.
                _ViewType = value.ToString();
                // NameHead maps to DRAWLIB_CURVETYPE_NAME_HEAD and every other value maps to
                // DRAWLIB_CURVETYPE_NAME_ALONG. Writing ViewType directly, as XML loading does,
                // leaves TypeName untouched.
                if (value == CurveNameStyleType.NameHead)
                {
                    TypeName = CurveStyleType.DRAWLIB_CURVETYPE_NAME_HEAD.ToString();
                }
                else
                {
                    TypeName = CurveStyleType.DRAWLIB_CURVETYPE_NAME_ALONG.ToString();
                }
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("高度")]
        [PropertyOrder(2)]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double FontHeight
        {
            get
            {
                return Base.Height;
            }
            set
            {
                Base.Height = value;
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("角度")]
        [PropertyOrder(3)]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Angle
        {
            get
            {
                return Base.Angle;
            }
            set
            {
                Base.Angle = value;
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("偏移")]
        [PropertyOrder(4)]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Offset
        {
            get
            {
                return Base.Offset;
            }
            set
            {
                Base.Offset = value;
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("颜色")]
        [PropertyOrder(5)]
        [Editor(typeof(PropertyEditorColor), typeof(UITypeEditor))]

        public Color TextColor
        {
            get
            {
                // Base.ColorRef holds a Win32 colour value laid out as 0x00BBGGRR; for example,
                // 255 reads back as opaque red, and ToWin32 drops the alpha of a colour set here.
                return System.Drawing.ColorTranslator.FromWin32(Base.ColorRef);
            }
            set
            {
                Base.ColorRef = System.Drawing.ColorTranslator.ToWin32(value);
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("字体")]
        [PropertyOrder(6)]
        [TypeConverter(typeof(FontPropertyConvert))]
        public System.Drawing.Font TextFont
        {
            get
            {
                // Rebuilt from FontStyle on every read; _TextFont only keeps the last result.
                _TextFont = LogFontConverter.convert(FontStyle);
                return _TextFont;
            }
            set
            {
                _TextFont = value;
                FontStyle = LogFontConverter.convert(_TextFont);
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("沿着曲线")]
        [Description("沿着曲线")]
        [PropertyOrder(7)]
        [TypeConverter(typeof(YesNoConverter))]
        public bool IsAlongCurve
        {
            get
            {
                // PLINE_NAME_ALONG_CURVE is the only flag of Base.Style this class reads or
                // writes; the other bits pass through unchanged.
                if ((Base.Style & Constants.PLINE_NAME_ALONG_CURVE) != 0)
                    return true;
                else 
                    return false;
            }
            set
            {
                if (value)
                {
                    Base.Style |= Constants.PLINE_NAME_ALONG_CURVE;
                }
                else
                {
                    Base.Style &= ~Constants.PLINE_NAME_ALONG_CURVE;
                }
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("名字前缀")]
        [Description("名字前缀")]
        [PropertyOrder(8)]
        public string HeadString
        {
            get
            {
                // Null by default. XmlSerializer writes no attribute for a null string, so a
                // missing HeadString attribute loads back as null.
                return Base.HeadString;
            }
            set
            {
                Base.HeadString = value;
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("小数位数")]
        [Description("小数位数")]
        [PropertyOrder(9)]
        public int DecimalName
        {
            get
            {
                // Defaults to -1 from NameBase and is passed through unchanged.
                return Base.DecimalName;
            }
            set
            {
                Base.DecimalName = value;
            }
        }

        public CurveName()
        {
            // Construction sets TypeName to "名字"; it only becomes a CurveStyleType name once
            // NameViewType is assigned.
            TypeName = "名字";
        }
    }

    /// <summary>
    /// Attribute holder serialized as the Base element. Height, Angle, Offset, ColorRef and Style
    /// start at zero, so a new label has zero height and black colour.
    /// </summary>
    public class NameBase
    {
        [XmlAttribute]
        public double Height { get; set; }
        [XmlAttribute]
        public double Angle { get; set; }
        [XmlAttribute]
        public double Offset { get; set; }
        [XmlAttribute("Color")]
        public int ColorRef { get; set; }
        [XmlAttribute]
        public int Style { get; set; }
        [XmlAttribute]
        public string HeadString { get; set; }
        [XmlAttribute]
        public int DecimalName { get; set; } = -1;
    }
}

/*
 * Defines style objects for parts of a curve drawing. Most are CurveView subclasses that set
 * TypeName in their constructor and expose settings both to a property grid and to XmlSerializer.
 * Several keep one stored form for XML and show another for editing. CurveCenterName forwards its
 * grid properties to a CurveCenterNameBase and a LogFont, and CurveEffect turns its gradient
 * colours into a space-separated colour string. CurveFillSymbol keeps a symbol picker wrapper in
 * step with its stored Name and Geo. XmlIgnore members are grid-only, while Browsable(false)
 * members are storage-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using EltaVik.SigmaDrawerStyle;
using EltaVik.SigmaDrawerStyle.Converter;

namespace EltaVik.SigmaDrawerStyle
{
    public class CurveArrow : CurveView
    {
        public CurveArrow() : base()
        {
        }
    }
    //首箭头
    [XmlRoot("ArrowHead")]
    public class CurveArrowHead : CurveView
    {
        public CurveArrowHead() : base()
        {
            TypeName = "首箭头";
        }

        /// <summary>
        /// Default height is 35, written as the Height attribute of the ArrowHead element.
        /// </summary>
        private double height = 35;
        [XmlAttribute("Height")]
        [Category("基本属性")]
        [DisplayName("高度")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Height
        {
            get { return height; }
            set { height = value; }
        }
    }
    //尾箭头
    [XmlRoot("ArrowTail")]
    public class CurveArrowTail : CurveView
    {
        public CurveArrowTail() : base()
        {
            TypeName = "尾箭头";
        }

        /// <summary>
        /// Same default and attribute as the head, but under the ArrowTail element.
        /// </summary>
        private double height = 35;

        [XmlAttribute("Height")]
        [Category("基本属性")]
        [DisplayName("高度")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Height
        {
            get { return height; }
            set { height = value; }
        }
    }

    //中心名
    [XmlRoot("CenterName")]
    public class CurveCenterName : CurveView
    {
        private System.Drawing.Font _TextFont;
        private System.Collections.Generic.List<string> categorys = new System.Collections.Generic.List<string>()
         {
             "基础属性", "名字", "其他", "杂项"
         };

        /// <summary>
        /// Holds the values that are actually serialized. The browsable properties below read and
        /// write through it, so replacing Base swaps all of them at once.
        /// </summary>
        [Browsable(false)]
        [Category("基础属性")]
        [DisplayName("基本")]
        public CurveCenterNameBase Base { get; set; } = new CurveCenterNameBase();
        [XmlIgnore]
        [Category("其他")]
        [DisplayName("小数位数")]
        [Description("小数位数")]
        public int DecimalName
        {
            get
            {
                return Base.DecimalName;
            }
            set
            {
                Base.DecimalName = value;
            }
        }

        /// <summary>
        /// Font kept in LogFont form for XML. TextFont converts to and from it.
        /// </summary>
        [Browsable(false)]
        [XmlElement("Font")]
        public EltaVikDrawLib.LogFont NameFont { get; set; } = EltaVikDrawLib.LogFont.Default;


        [XmlIgnore]
        [Category("\t名字")]
        [DisplayName("\t\t\t\t高度")]
        [Description("高度")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double TextHeight
        {
            get { return Base.Height; }
            set { Base.Height = value; }
        }
        [XmlIgnore]
        [Category("\t名字")]
        [DisplayName("\t\t\t偏移")]
        [Description("偏移")]
        public PropertyPoint Offset
        {
            // Builds a fresh PropertyPoint from Base on each read. Changing X or Y on the returned
            // object alone leaves Base untouched, so the point must be assigned back through the
            // setter.
            get
            {
                var pro = new PropertyPoint();
                pro.X = Base.OffsetX;
                pro.Y = Base.OffsetY;
                return pro;

            }
            set
            {
                Base.OffsetX = value.X;
                Base.OffsetY = value.Y;
            }
        }

        [XmlIgnore]
        [Category("\t名字")]
        [DisplayName("\t\t角度")]
        [Description("角度")]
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
        [Category("\t名字")]
        [DisplayName("\t颜色")]
        [Description("颜色")]
        [Editor(typeof(PropertyEditorColor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Color CurveColor
        {
            // Base.ColorRef holds a Win32 COLORREF laid out as 0x00BBGGRR. For example, pure red
            // (255,0,0) is stored as 255. Alpha is lost through ToWin32.
            get
            {
                return System.Drawing.ColorTranslator.FromWin32(Base.ColorRef);
            }
            set
            {
                Base.ColorRef = System.Drawing.ColorTranslator.ToWin32(value);
            }
        }
        [XmlIgnore]
        [Category("\t名字")]
        [DisplayName("字体")]
        public System.Drawing.Font TextFont
        {
            // Rebuilt from NameFont on every read. _TextFont only mirrors the last conversion, and
            // NameFont remains the stored value.
            get
            {
                _TextFont = EltaVikDrawLib.LogFontConverter.convert(NameFont);
                return _TextFont;
            }
            set
            {
                this._TextFont = value;
                NameFont = EltaVikDrawLib.LogFontConverter.convert(this._TextFont);
            }
        }

        public CurveCenterName() : base()
        {
            TypeName = "中心上名字";
        }
    }
    /// <summary>
    /// Attribute bag serialized under CurveCenterName. Defaults are Height 60 and DecimalName -1,
    /// and the other members start at zero.
    /// </summary>
    public class CurveCenterNameBase
    {
        [XmlAttribute("Height")]
        public double Height { get; set; } = 60;
        [XmlAttribute]
        public int DecimalName { get; set; } = -1;
        [XmlAttribute("Width")]
        public double Width { get; set; }
        [XmlAttribute("OffsetX")]
        public double OffsetX { get; set; }
        [XmlAttribute("OffsetY")]
        public double OffsetY { get; set; }
        [XmlAttribute("Angle")]
        public double Angle { get; set; }
        [XmlAttribute("Style")]
        public int Style { get; set; }
        [XmlAttribute("Color")]
        public int ColorRef { get; set; }

    }


    //渐变色
    [XmlRoot("Effect")]
    public class CurveEffect : CurveView
    {
        /// <summary>
        /// Mode starts as the 渐变 member of ColorFillMode, cast to int because Mode is stored as an
        /// int attribute.
        /// </summary>
        public CurveEffect() : base()
        {
            this.TypeName = "渐变色";
            this.Mode = (int)SigmaDrawerUtil.ColorFillMode.渐变;
        }

        private EltaVik.SigmaDrawerUtil.GradientColors effectColor;

        /// <summary>
        /// Wrapper that writes the colour string as the Value attribute of a Color element.
        /// </summary>
        public class ValueColor
        {
            public ValueColor()
            {
            }
            public ValueColor(string data)
            {
                Value = data;
            }

            [XmlAttribute]
            public string Value { get; set; }
        }

        [Category("基础属性")]
        [DisplayName("\t\t颜色")]
        [Description("颜色")]
        [XmlIgnore]
        [TypeConverter(typeof(BaseCollectionConverter))]
        [Editor("EltaVik.SigmaDrawerStyle.PropertyEditorGradientColor, EltaVik.SigmaDrawerStyle", typeof(System.Drawing.Design.UITypeEditor))]
        public EltaVik.SigmaDrawerUtil.GradientColors EffectColor
        {
            // The first read fills the collection from the default template's CloneColors. Every
            // read then respaces Z evenly over 0 to 100, overwriting any stored Z. For example,
            // five colours give z = 25 and Z values 0, 25, 50, 75 and 100.
            get
            {
                if (effectColor == null)
                {
                    effectColor = new EltaVik.SigmaDrawerUtil.GradientColors();
                    effectColor.AddRange(GradientColorManager.DefaultColorTemplate.CloneColors());
                }
                if (effectColor != null && effectColor.Count > 0)
                {
                    // A single colour stands at Z 0.
                    double z = effectColor.Count > 1 ? 100.0 / (effectColor.Count - 1) : 0;

                    for (int i = 0; i < effectColor.Count; i++)
                    {
                        effectColor[i].Z = z * i;
                    }
                }
                return effectColor;
            }
            // Null clears the colours. Otherwise the existing collection is kept, emptied and
            // refilled with each item's Clone result rather than with the passed items.
            set
            {
                if (value == null)
                {
                    effectColor = null;
                }
                else
                {
                    if (effectColor == null)
                    {
                        effectColor = new EltaVik.SigmaDrawerUtil.GradientColors();
                    }
                    effectColor.Clear();
                    effectColor.AddRange(value.Select(item => item.Clone()));
                }
            }
        }

        [Browsable(false)]
        [XmlElement("Color")]
        public ValueColor ColorString
        {
            // Reads the field rather than EffectColor, so no defaults are created here. A null or
            // empty collection gives null, and the Color element is omitted. Each colour is
            // written from R, G and B only, as #RRGGBB, joined by single spaces.
            get
            {
                if (effectColor == null || effectColor.Count == 0)
                {
                    return null;
                }
                else
                {
                    StringBuilder str = new StringBuilder();
                    foreach (var data in effectColor)
                    {
                        var color = System.Drawing.Color.FromArgb(data.R, data.G, data.B);
                        str.Append(System.Drawing.ColorTranslator.ToHtml(color) + " ");
                    }
                    return new ValueColor(str.ToString().Trim());
                }
            }
            // Rebuilds the collection from the string. Each space-separated token goes through
            // ColorTranslator.FromHtml and gets SmoothMode.线性, with Z spaced evenly. For example,
            // three tokens give z = 50 and Z values 0, 50 and 100, while one token gives Z 0.
            set
            {
                string[] sArray = value.Value.Split(' ');
                effectColor = new EltaVik.SigmaDrawerUtil.GradientColors();
                int length = sArray.Length;
                double z = length > 1 ? 100.0 / (length - 1) : 0;
                for (int i = 0; i < sArray.Length; i++)
                {
                    var color = System.Drawing.ColorTranslator.FromHtml(sArray[i]);
                    effectColor.Add(new EltaVik.SigmaDrawerUtil.GradientColorItem() { R = color.R, G = color.G, B = color.B, Z = z * i, Smooth = EltaVik.SigmaDrawerUtil.GradientColorItem.SmoothMode.线性 });
                }
            }
        }
        [Category("基础属性")]
        [DisplayName("\t充填方式")]
        [Description("充填方式")]
        [XmlAttribute("Mode")]
        [TypeConverter(typeof(EltaVik.SigmaDrawerStyle.Converter.GradientTypeConverter))]
        public int Mode { get; set; }
        [Category("基础属性")]
        [DisplayName("显示方式")]
        [Description("显示方式")]
        [XmlAttribute("Style")]
        [TypeConverter(typeof(LineTypeLiteConverter))]
        public int Style { get; set; }

        [Browsable(false)]
        [XmlAttribute("Number")]
        public int Number
        {
            // Reads through EffectColor, so on a fresh object this fills the default colours as a
            // side effect. After that, ColorString no longer returns null.
            get
            {
                if (EffectColor == null || EffectColor.Count == 0)
                {
                    return 0;
                }
                return effectColor.Count;
            }
            // The incoming value is dropped, so the count always comes from the current colours.
            set
            {
            }
        }
    }

    /// <summary>
    /// Only Value is written to XML, because ZValue and Smooth are ignored by the serializer.
    /// </summary>
    public class CurveEffectColor
    {


        [Browsable(false)]
        [XmlAttribute("Value")]
        public string Value { get; set; }

        [Browsable(false)]
        [XmlIgnore]
        public string ZValue { get; set; }

        [Browsable(false)]
        [XmlIgnore]
        public string Smooth { get; set; }
    }

    //符号充填
    [XmlRoot("FillSymbol")]
    public class CurveFillSymbol : CurveView
    {
        /// <summary>
        /// One wrapper instance is reused, and the getter refreshes it from Name and Geo before
        /// handing it out.
        /// </summary>
        SymbolNameWrapper symbolEditor = new SymbolNameWrapper();
        public CurveFillSymbol()
        {
            TypeName = "符号充填";
        }
        /// <summary>
        /// Delt and Grid default to 1000 by 1000 and Scale to 1 by 1. Each is written as its own
        /// element.
        /// </summary>
        [Category("基础属性")]
        [DisplayName("\t\t尺寸")]
        [Description("尺寸")]
        [XmlElement("Delt")]
        public PropertyPoint Delt { get; set; } = new PropertyPoint(1000, 1000);
        [Category("基础属性")]
        [DisplayName("\t\t\t间隔")]
        [Description("间隔")]
        [XmlElement("Grid")]

        public PropertyPoint Grid { get; set; } = new PropertyPoint(1000, 1000);

        [Category("基础属性")]
        [DisplayName("\t放大系数")]
        [Description("放大系数")]
        [XmlElement("Scale")]
        public PropertyPoint Scale { get; set; } = new PropertyPoint(1, 1);

        [Category("基础属性")]
        [DisplayName("\t\t\t符号")]
        [Description("符号")]
        [XmlIgnore]
        [Editor("EltaVik.SigmaDrawerStyle.PropertyEditorSymbol, EltaVik.SigmaDrawerStyle", typeof(System.Drawing.Design.UITypeEditor))]
        public SymbolNameWrapper SymbolEditor
        {
            // Copies the stored Name and Geo into the wrapper on every read, so the editor opens
            // on the current values.
            get
            {
                symbolEditor.SymbolName = Name;
                symbolEditor.DrawerGeo = Geo;
                return symbolEditor;
            }

            // Takes the edited wrapper and copies its DrawerGeo and SymbolName back. Name, written
            // as the MarkName attribute, stays the stored form.
            set
            {
                symbolEditor = value;
                Geo = symbolEditor.DrawerGeo;
                Name = symbolEditor.SymbolName;
            }
        }

        [XmlAttribute("MarkName")]
        [Browsable(false)]
        public string Name { get; set; }

        [Category("基础属性")]
        [DisplayName("显示方式")]
        [Description("显示方式")]
        [XmlAttribute("Style")]
        [TypeConverter(typeof(LineTypeLiteConverter))]
        public int Style { get; set; }
    }
}

/*
 * Two property-grid views over a shared DrawerPointStyle: DrawerPointStyleText shows the text
 * label settings and DrawerPointStyleZValue shows the Z-value label settings. Every visible
 * property reads and writes straight through to the wrapped style, so an edit in the grid changes
 * that style object at once and anything else holding it sees the change. The views keep none of
 * these values themselves. All forwarded properties are XmlIgnore, so serializing a view writes
 * none of them. Each one carries a PropertyOrder number (1 to 10 under 文本, 1 to 9 under Z值), and
 * the class has a PropertySorter type converter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using SigmaDrawerStyle;
using EltaVik.SigmaDrawerStyle.Converter;
using Font = System.Drawing.Font;
using System.ComponentModel.Design;
using System.Drawing.Design;
namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// 点样式文本内容
    /// </summary>
    [XmlRoot("HowToViewPoint"), TypeConverter(typeof(PropertySorter))]
    public class DrawerPointStyleText
    {
        private Color? _ForeColor;

        /// <summary>
        /// Browsable(false) keeps the back-reference out of the grid so only the forwarded settings
        /// appear; the private setter fixes it at construction.
        /// </summary>
        [Browsable(false)]
        public DrawerPointStyle PointStyle { get; private set; }

        /// <summary>
        /// The style given here is the target of every getter and setter below; passing null makes
        /// each property access throw NullReferenceException.
        /// </summary>
        public DrawerPointStyleText(DrawerPointStyle pointStyle)
        {
            PointStyle = pointStyle;
        }

        /// <summary>
        /// The font is shown through FontPropertyConvert instead of the grid's default Font
        /// expansion.
        /// </summary>
        [XmlIgnore]
        [Category("文本"), DisplayName("字体")]
        [PropertyOrder(1)]
        [TypeConverter(typeof(FontPropertyConvert))]
        public Font TextFont
        {
            get { return PointStyle.TextFont; }
            set { PointStyle.TextFont = value; }
        }

        /// <summary>
        /// The getter returns the style's own PropertySize, and the setter replaces it on the
        /// style.
        /// </summary>
        [XmlIgnore]
        [Category("文本"), DisplayName("尺寸")]
        [PropertyOrder(2)]
        [TypeConverter(typeof(PropertyScaleSizeConvert))]
        public PropertySize TextSize
        {
            get
            {
                return PointStyle.TextSize;
            }
            set { PointStyle.TextSize = value; }
        }

        /// <summary>
        /// The angle is a plain double, so the grid's default double conversion applies.
        /// </summary>
        [XmlIgnore]
        [Category("文本"), DisplayName("角度")]
        [PropertyOrder(3)]
        public double TextAngle { get => PointStyle.TextAngle; set => PointStyle.TextAngle = value; }

        [XmlIgnore]
        [Category("文本"), DisplayName("偏移")]
        [PropertyOrder(4)]
        public PropertyPoint Offset { get => PointStyle.Offset; set => PointStyle.Offset = value; }

        /// <summary>
        /// Alignment is kept as an int on the style; the converter supplies the grid text for the
        /// int and turns it back into an int.
        /// </summary>
        [XmlIgnore]
        [Category("文本"), DisplayName("水平对齐")]
        [PropertyOrder(5)]
        [TypeConverter(typeof(EltaVik.SigmaDrawerStyle.Converter.AlignHorizionConverter))]        
        public int AlignHorizion { get => PointStyle.AlignHorizion; set => PointStyle.AlignHorizion = value; }

        [XmlIgnore]
        [Category("文本"), DisplayName("垂直对齐")]
        [PropertyOrder(6)]
        [TypeConverter(typeof(EltaVik.SigmaDrawerStyle.Converter.AlignVerticalConverter))]
        public int AlignVertical { get => PointStyle.AlignVertical; set => PointStyle.AlignVertical = value; }


        /// <summary>
        /// The border kind is an int like the alignments, and BorderTypeConverter handles its grid
        /// text.
        /// </summary>
        [XmlIgnore]
        [Category("文本"), DisplayName("文字边框")]
        [PropertyOrder(7)]
        [TypeConverter(typeof(BorderTypeConverter))]
        public int BorderType { get => PointStyle.BorderType; set => PointStyle.BorderType = value; }

        /// <summary>
        /// Color? lets the style hold "no colour". The editor gives the grid a custom colour
        /// picker, and the converter controls the text shown beside it.
        /// </summary>
        [XmlIgnore]
        [Category("文本"), DisplayName("前景色")]
        [PropertyOrder(8)]
        [Editor(typeof(PropertyEditorColor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(PropertyColorIndicatorConvert))]
        public Color? ForeColor { get => PointStyle.ForeColor; set => PointStyle.ForeColor = value; }

        /// <summary>
        ///     背景色
        /// </summary>
        [XmlIgnore]
        [Category("文本"), DisplayName("背景颜色")]
        [PropertyOrder(9)]
        [TypeConverter(typeof(PropertyColorNullable.PropertyColorNullableConvert))]
        public PropertyColorNullable BackColor { get => PointStyle.BackColor; set => PointStyle.BackColor = value; }

        /// <summary>
        /// 小数位数
        /// </summary>
        [XmlIgnore]
        [Category("文本"), DisplayName("小数位数")]
        [PropertyOrder(10)]
        [TypeConverter(typeof(PropertyIntConverter))]
        public int DecimalName { get => PointStyle.DecimalName; set => PointStyle.DecimalName = value; }        
    }

    /// <summary>
    /// Z值样式
    /// </summary>
    [XmlRoot("HowToViewPoint"), TypeConverter(typeof(PropertySorter))]
    public class DrawerPointStyleZValue
    {
        private PropertySize zSize;

        /// <summary>
        /// Hidden from the grid for the same reason as in DrawerPointStyleText; it is fixed at
        /// construction.
        /// </summary>
        [Browsable(false)]
        public DrawerPointStyle PointStyle { get; private set; }

        /// <summary>
        /// All Z-value settings are read from and written to this style, so a null argument makes
        /// every property throw NullReferenceException.
        /// </summary>
        public DrawerPointStyleZValue(DrawerPointStyle pointStyle)
        {
            PointStyle = pointStyle;
        }

        /// <summary>
        /// The Z label font is separate from TextFont on the style, so the two labels can use
        /// different fonts.
        /// </summary>
        [XmlIgnore]
        [Category("Z值"), DisplayName("字体")]
        [PropertyOrder(1)]
        [TypeConverter(typeof(FontPropertyConvert))]
        public Font TextZFont
        {
            get { return PointStyle.TextZFont; }
            set { PointStyle.TextZFont = value; }
        }

        /// <summary>
        /// The getter returns the style's ZSize object itself, and the setter replaces it.
        /// </summary>
        [XmlIgnore]
        [Category("Z值"), DisplayName("尺寸")]
        [PropertyOrder(2)]
        [TypeConverter(typeof(PropertyScaleSizeConvert))]
        public PropertySize ZSize
        {
            get
            {
                return PointStyle.ZSize;
            }
            set { PointStyle.ZSize = value; }
        }

        /// <summary>
        /// The angle applies to the Z label only; TextAngle is kept separately on the style.
        /// </summary>
        [XmlIgnore]
        [Category("Z值"), DisplayName("角度")]
        [PropertyOrder(3)]
        public double ZAngle { get => PointStyle.ZAngle; set => PointStyle.ZAngle = value; }

        /// <summary>
        /// The offset for the Z label, kept apart from the text Offset.
        /// </summary>
        [XmlIgnore]
        [Category("Z值"), DisplayName("偏移")]
        [PropertyOrder(4)]
        public PropertyPoint ZOffset { get => PointStyle.ZOffset; set => PointStyle.ZOffset = value; }

        /// <summary>
        /// 水平对齐
        /// </summary>
        [XmlIgnore]
        [Category("Z值"), DisplayName("水平对齐")]
        [PropertyOrder(5)]
        [TypeConverter(typeof(EltaVik.SigmaDrawerStyle.Converter.AlignHorizionConverter))]
        public int ZAlignHorizion { get => PointStyle.ZAlignHorizion; set => PointStyle.ZAlignHorizion = value; }


        /// <summary>
        /// This int is converted the same way as AlignVertical in the text view.
        /// </summary>
        [XmlIgnore]
        [Category("Z值"), DisplayName("垂直对齐")]
        [PropertyOrder(6)]
        [TypeConverter(typeof(EltaVik.SigmaDrawerStyle.Converter.AlignVerticalConverter))]
        public int ZAlignVertical { get => PointStyle.ZAlignVertical; set => PointStyle.ZAlignVertical = value; }

        /// <summary>
        /// 边框
        /// </summary>
        [XmlIgnore]
        [Category("Z值"), DisplayName("文字边框")]
        [PropertyOrder(7)]
        [TypeConverter(typeof(BorderTypeConverter))]
        public int ZBorderType { get => PointStyle.ZBorderType; set => PointStyle.ZBorderType = value; }

        /// <summary>
        /// Unlike ForeColor in the text view, there is no TypeConverter attribute here, so the grid
        /// text uses the default conversion for Color?.
        /// </summary>
        [XmlIgnore]
        [Category("Z值"), DisplayName("前景色")]
        [PropertyOrder(8)]
        [Editor(typeof(PropertyEditorColor),typeof(System.Drawing.Design.UITypeEditor))]
        public Color? ZForeColor { get => PointStyle.ZForeColor; set => PointStyle.ZForeColor = value; }

        /// <summary>
        /// Uses the same nullable colour wrapper and converter as BackColor in the text view.
        /// </summary>
        [XmlIgnore]
        [Category("Z值"), DisplayName("Z值背景")]
        [PropertyOrder(9)]
        [TypeConverter(typeof(PropertyColorNullable.PropertyColorNullableConvert))]
        public PropertyColorNullable ZBackColor { get => PointStyle.ZBackColor; set => PointStyle.ZBackColor = value; }
    }
}

/*
 * Presents a curve's line style as typed, grouped properties for a property grid. The data sits in
 * three serialized parts: a ViewBase, a dashed-line setting and a wave setting. The ViewBase's
 * integer Style packs line-type bit flags, and the ViewBase also holds width, color, offset and
 * smoothing step. Most browsable properties are XmlIgnore views that decode or encode bits of
 * _Base.Style through hasLineType, setLineType and clearLineType. Within this class, XML therefore
 * stores the Base, VirtualLine and Wave elements plus Alpha. Setters for multi-choice properties
 * clear their whole group of bits before setting one, which keeps each group exclusive.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Drawing;
using SigmaDrawerStyle;

namespace EltaVik.SigmaDrawerStyle
{
    [XmlRoot("Property")]
    [TypeConverter(typeof(PropertySorter))]
    public class CurveProperty : CurveArrow
    {
        /// <summary>
        /// Holds the Style bit word and the width, color, offset and smoothing step behind the
        /// browsable base properties, and is written as the Base element.
        /// </summary>
        ViewBase _Base;
        [XmlElement("Base")]
        [Browsable(false)]
        public ViewBase Base
        {
            get => _Base;
            set => _Base = value;
        }

        /// <summary>
        /// Holds the dash pattern text and the only-at-nodes flag, and is written as the
        /// VirtualLine element.
        /// </summary>
        CurveVirtureType _VirtureType;
        [XmlElement("VirtualLine")]
        [Browsable(false)]
        public CurveVirtureType VirtureType
        {
            get => _VirtureType;
            set => _VirtureType = value;
        }

        /// <summary>
        /// Holds the wave period, amplitude and sample count, and is written as the Wave element.
        /// </summary>
        CurveWaveStyle _WaveStyle;
        [XmlElement("Wave")]
        [Browsable(false)]
        public CurveWaveStyle WaveStyle
        {
            get => _WaveStyle;
            set => _WaveStyle = value;
        }

        /// <summary>
        /// XmlSerializer runs this constructor before it reads anything, so a document without a
        /// Wave element keeps T 30000, A 20000 and 10 sample points.
        /// </summary>
        public CurveProperty()
        {
            _VirtureType.OnlyNodeVirture = false;
            TypeName = "常规";
            _WaveStyle.T = 30000;
            _WaveStyle.A = 20000;
            _WaveStyle.dnum = 10;
        }

        /// <summary>
        /// Reads and writes only the PLINE_TYPE_ALL bits of Style. The setter clears those bits and
        /// then ORs the value in unmasked, so any bits of value outside the mask are set too.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public int CurveType
        {
            get => _Base.Style & (int)LineType.PLINE_TYPE_ALL;
            set
            {
                _Base.Style &= ~(int)LineType.PLINE_TYPE_ALL;
                _Base.Style |= value;
            }
        }
        /// <summary>
        /// Returns true when any bit of lineType is set in Style, so a mask of several bits matches
        /// if just one of them is present.
        /// </summary>
        private bool hasLineType(LineType lineType)
        {
            return (_Base.Style & (int)lineType) != 0;
        }
        /// <summary>
        /// Adds the flag's bits and leaves every other bit alone; it does not clear sibling flags,
        /// so callers clear the group first.
        /// </summary>
        private void setLineType(LineType lineType)
        {
            _Base.Style |= (int)lineType;
        }
        /// <summary>
        /// Clears only the flag's bits.
        /// </summary>
        private void clearLineType(LineType lineType)
        {
            _Base.Style &= ~(int)lineType;
        }

        /// <summary>
        /// The leading tabs are part of the category text: base has three, transparency two and
        /// wave one. In an ordinal sort, text with more leading tabs comes first.
        /// </summary>
        private const string BaseProperty = "\t\t\t基础属性";
        private const string WaveProperty = "\t波浪线属性";
        private const string TransparentProperty = "\t\t透明属性";

        List<string> categorys = new List<string> { BaseProperty, WaveProperty, "透明属性" };

        /// <summary>
        /// 线型
        /// </summary>
        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("线型")]
        [PropertyOrder(0)]
        [TypeConverter(typeof(Converter.CurveTypeConverter))]
        public CurveLineType CurveLineType
        {
            // Tests the flags in a fixed order, so when loaded Style data has several set the
            // first one wins; for example, CLOSE plus WAVE reads as Close.
            get
            {
                if (this.hasLineType(LineType.PLINE_ZERO))
                {
                    return CurveLineType.Default;
                }
                else if (this.hasLineType(LineType.PLINE_NODRAW))
                {
                    return CurveLineType.NoDraw;
                }
                else if (this.hasLineType(LineType.PLINE_CLOSE))
                {
                    return CurveLineType.Close;
                }
                else if (this.hasLineType(LineType.PLINE_OFFSET))
                {
                    return CurveLineType.Offset;
                }
                else if (this.hasLineType(LineType.PLINE_WAVE))
                {
                    return CurveLineType.Wave;
                }

                return CurveLineType.Default;
            }
            // All five flags are cleared first so that only one is set afterwards. Without this,
            // switching from Close to Wave would leave CLOSE set, and the getter would keep
            // reporting Close.
            set
            {
                this.clearLineType(LineType.PLINE_ZERO);
                this.clearLineType(LineType.PLINE_NODRAW);
                this.clearLineType(LineType.PLINE_CLOSE);
                this.clearLineType(LineType.PLINE_OFFSET);
                this.clearLineType(LineType.PLINE_WAVE);

                if (value == CurveLineType.Default)
                {
                    this.setLineType(LineType.PLINE_ZERO);
                }
                else if (value == CurveLineType.NoDraw)
                {
                    this.setLineType(LineType.PLINE_NODRAW);
                }
                else if (value == CurveLineType.Close)
                {
                    this.setLineType(LineType.PLINE_CLOSE);
                }
                else if (value == CurveLineType.Offset)
                {
                    this.setLineType(LineType.PLINE_OFFSET);
                }
                else if (value == CurveLineType.Wave)
                {
                    this.setLineType(LineType.PLINE_WAVE);
                }
                else
                {
                    // 兜底
                    this.setLineType(LineType.PLINE_ZERO);
                }
            }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("宽度")]
        [PropertyOrder(1)]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Width
        {
            // Passes straight through to Base with no range check, as Offset and SmoothStep do.
            get => Base.Width;
            set => _Base.Width = value;
        }

        /// <summary>
        /// 颜色
        /// </summary>
        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("颜色")]
        [PropertyOrder(2)]
        [Editor(typeof(PropertyEditorColor), typeof(UITypeEditor))]
        public Color LineColor
        {
            // COLORREF holds no alpha: ToWin32 drops it and FromWin32 returns an opaque color. Red
            // set with alpha 128 therefore reads back as opaque red, and transparency lives in the
            // separate Alpha property.
            get => System.Drawing.ColorTranslator.FromWin32(_Base.ColorRef);
            set => _Base.ColorRef = System.Drawing.ColorTranslator.ToWin32(value);
        }

        /// <summary>
        /// 线端
        /// </summary>
        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("线端")]
        [PropertyOrder(3)]
        [TypeConverter(typeof(Converter.CurveCapConverter))]
        public CurveCap CurveLineCap
        {
            // Only the PLINE_SMOOTH_HEAD bit is used: a set bit shows as a round cap and a clear
            // bit as a square cap.
            get => hasLineType(LineType.PLINE_SMOOTH_HEAD) ? CurveCap.Round : CurveCap.Square;
            // Any value other than Round, including unknown ones, clears the bit and reads back as
            // Square.
            set
            {
                if (value == CurveCap.Round)
                {
                    this.setLineType(LineType.PLINE_SMOOTH_HEAD);
                }
                else
                {
                    this.clearLineType(LineType.PLINE_SMOOTH_HEAD);
                }
            }
        }

        /// <summary>
        /// 平滑
        /// </summary>
        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("平滑")]
        [PropertyOrder(4)]
        [TypeConverter(typeof(Converter.CurveSmoothnessConverter))]
        public CurveSmoothness CurveSmoothness
        {
            // BEZIER is tested before SPLINE, so data with both bits set reads as Bezier.
            get
            {
                if (this.hasLineType(LineType.PLINE_BEZIER))
                {
                    return CurveSmoothness.Bezier;
                }
                else if (this.hasLineType(LineType.PLINE_SPLINE))
                {
                    return CurveSmoothness.Spline;
                }

                return CurveSmoothness.None;
            }
            // None, or any value not matched below, leaves both smoothing bits cleared.
            set
            {
                this.clearLineType(LineType.PLINE_BEZIER);
                this.clearLineType(LineType.PLINE_SPLINE);

                if (value == CurveSmoothness.Bezier)
                {
                    this.setLineType(LineType.PLINE_BEZIER);
                }
                else if (value == CurveSmoothness.Spline)
                {
                    this.setLineType(LineType.PLINE_SPLINE);
                }
            }
        }

        /// <summary>
        /// 透明
        /// </summary>
        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("透明")]
        [PropertyOrder(5)]
        [TypeConverter(typeof(Converter.CurveAlphaModeConverter))]
        public CurveAlphaMode CurveAlphaMode
        {
            // PLINE_TRANSPARENT_VALUE is checked first, so it wins when both transparency bits are
            // set.
            get
            {
                if (this.hasLineType(LineType.PLINE_TRANSPARENT_VALUE))
                {
                    return CurveAlphaMode.Transparent;
                }
                else if (this.hasLineType(LineType.PLINE_TRANSPARENT))
                {
                    return CurveAlphaMode.Alphand;
                }

                return CurveAlphaMode.None;
            }
            // Clearing both bits first means None leaves neither set and the two modes stay
            // exclusive.
            set
            {
                this.clearLineType(LineType.PLINE_TRANSPARENT);
                this.clearLineType(LineType.PLINE_TRANSPARENT_VALUE);

                if (value == CurveAlphaMode.Alphand)
                {
                    this.setLineType(LineType.PLINE_TRANSPARENT);
                }
                else if (value == CurveAlphaMode.Transparent)
                {
                    this.setLineType(LineType.PLINE_TRANSPARENT_VALUE);
                }
            }
        }

        /// <summary>
        /// 充填
        /// </summary>
        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("充填")]
        [PropertyOrder(6)]
        [TypeConverter(typeof(Converter.YesNoConverter))]
        public bool IsFill
        {
            // Filling maps to the single PLINE_SOLID bit, separate from the other groups.
            get => hasLineType(LineType.PLINE_SOLID);
            set
            {
                if (value)
                {
                    this.setLineType(LineType.PLINE_SOLID);
                }
                else
                {
                    this.clearLineType(LineType.PLINE_SOLID);
                }
            }
        }


        /// <summary>
        /// 虚线样式
        /// </summary>
        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("虚线(有线长度 无线长度 ...)")]
        [PropertyOrder(9)]        
        public string VirtureValues
        {
            // The dash text is stored exactly as typed; nothing here parses or checks the lengths.
            get => _VirtureType.VirtureValues;
            set => _VirtureType.VirtureValues = value;
        }

        /// <summary>
        /// 仅拐点处虚线
        /// </summary>
        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("仅拐点处虚线")]
        [PropertyOrder(10)]
        [TypeConverter(typeof(Converter.YesNoConverter))]
        public bool OnlyNodeVirture
        {
            get => _VirtureType.OnlyNodeVirture;
            set => _VirtureType.OnlyNodeVirture = value;
        }

        /// <summary>
        /// Order 7 puts this after IsFill (6) and before SmoothStep (8) and the dash properties (9,
        /// 10), even though it is declared after them.
        /// </summary>
        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("平行间距")]
        [PropertyOrder(7)]        
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Offset
        {
            get => Base.Offset;
            set => _Base.Offset = value;
        }

        [XmlIgnore]
        [Category(BaseProperty)]
        [DisplayName("光滑步长")]
        [PropertyOrder(8)]         
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double SmoothStep
        {
            get => Base.SmoothStep;
            set => _Base.SmoothStep = value;
        }

        int alpha = 255;
        [Category(TransparentProperty)]
        [DisplayName("透明度")]
        [PropertyOrder(1)]
        [ReadOnly(false)]
        public int Alpha
        {
            get => alpha;
            // Clamps into 0..255, including while XML is read: 300 is stored as 255 and -5 as 0.
            // Since Alpha is not XmlIgnore, it is serialized, with a default of 255.
            set => alpha = Math.Max(0, Math.Min(255, value));
        }

        /// <summary>
        /// The wave properties read through WaveStyle and write through _WaveStyle; both give the
        /// same stored values.
        /// </summary>
        [XmlIgnore]
        [Category(WaveProperty)]
        [DisplayName("周期")]
        [PropertyOrder(1)]
        [ReadOnly(false)]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double WaveT
        {
            get => WaveStyle.T;
            set => _WaveStyle.T = value;
        }

        [XmlIgnore]
        [Category(WaveProperty)]
        [DisplayName("振幅")]
        [PropertyOrder(2)]
        [ReadOnly(false)]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double WaveA
        {
            get => WaveStyle.A;
            set => _WaveStyle.A = value;
        }

        [XmlIgnore]
        [Category(WaveProperty)]
        [DisplayName("采样点数")]
        [PropertyOrder(3)]
        [ReadOnly(false)]
        [TypeConverter(typeof(PropertyIntConverter))]
        public int WaveNum
        {
            get => WaveStyle.dnum;
            set => _WaveStyle.dnum = value;
        }
    }
}

/*
 * Stores the settings for station labels drawn along a curve and exposes them to a property grid.
 * The values live in a few serialized holder objects: Base holds size and angle, FontStyle holds
 * the font, Locate holds begin, end and step, and Other holds decimals and a bit-packed Style. The
 * grid properties are XmlIgnore wrappers that read and write those holders directly, so every grid
 * edit lands in what gets saved. Most switches in the 其它 category are single bits of Other.Style,
 * set or cleared without touching the other bits.
 */
using EltaVik.SigmaDrawerStyle.Converter;
using EltaVikDrawLib;
using SigmaDrawerStyle;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// 桩号，在曲线上标注桩号信息
    /// </summary>
    [XmlRoot("Location")]
    [TypeConverter(typeof(PropertySorter))]
    public class CurveLocation : CurveView
    {
        /// <summary>
        /// Serialized holder for Width, Height and Angle. LocateSize and Angle read it on every
        /// access, so it must not be null.
        /// </summary>
        [Browsable(false)]
        public LocationBase Base { get; set; } = new LocationBase();
        /// <summary>
        /// Only remembers the last font handed out or set. TextFont rebuilds it from FontStyle on
        /// each read, so FontStyle is the value that counts.
        /// </summary>
        private System.Drawing.Font _TextFont;
        [Browsable(false)]
        [XmlElement("Font")]
        public LogFont FontStyle { get; set; } = LogFont.Default;
        /// <summary>
        /// Backing store of Locate. Step, LocateBegin and LocateEnd forward to it, and its initial
        /// values match their DefaultValue attributes (1000, -1000, -2000).
        /// </summary>
        private LocationLocate _Locate = new LocationLocate();

        /// <summary>
        /// Holds Decimal and the Style bit set shared by LocationType, IsInteger, IsScaleSame,
        /// IsDirectionSame, IsOnNode, ShowHeadTail and CurveType.
        /// </summary>
        [Browsable(false)]
        [XmlElement("Other")]
        public LocationOther Other { get; set; } = new LocationOther();

        public CurveLocation()
        {
            TypeName = "桩号";
        }


        #region 定位信息


        /// <summary>
        /// The leading tabs in DisplayName make names with more tabs compare earlier as ordinal
        /// strings, so 步长 with seven tabs comes before 尺寸 with six, and the scheme runs down to
        /// 显示方式 with none.
        /// </summary>
        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("\t\t\t\t\t\t\t步长")]
        [Description("步长")]
        [DefaultValue(1000)]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Step
        {
            get
            {
                return Locate.Step;
            }
            set
            {
                Locate.Step = value;
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("\t\t\t\t\t\t尺寸")]
        [Description("尺寸")]
        [TypeConverter(typeof(PropertySizeConvert))]
        public SizeF LocateSize
        {
            get
            {
                // The doubles from Base are narrowed to float for SizeF.
                SizeF size = new SizeF((float)Base.Width, (float)Base.Height);
                // Only when both sides are zero does it fall back to 200 by 200, the same as
                // LocationBase's defaults; a size of 0 by 50 is returned as it is.
                if (size.Width == 0 && size.Height == 0)
                {
                    size.Width = 200;
                    size.Height = 200;
                }
                return size;
            }
            set
            {
                // Nothing is checked on write: storing 0 by 0 keeps zeros in Base, which will be
                // saved, yet reads back as 200 by 200.
                Base.Width = value.Width;
                Base.Height = value.Height;
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("\t\t\t\t\t\t角度")]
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
        [Category("基础属性")]
        [DisplayName("\t\t\t\t\t字体")]
        [Description("字体")]
        [TypeConverter(typeof(FontPropertyConvert))]
        public System.Drawing.Font TextFont
        {
            get
            {
                // Converting FontStyle each time means the returned Font always reflects the
                // LogFont that is serialized under the Font element.
                _TextFont = LogFontConverter.convert(FontStyle);
                return _TextFont;
            }
            set
            {
                _TextFont = value;
                // The font is kept only in its LogFont form, so only what LogFontConverter carries
                // into that form survives a reload.
                FontStyle = LogFontConverter.convert(_TextFont);
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("\t\t\t\t开始桩号")]
        [Description("开始桩号")]
        [DefaultValue(-1000)]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double LocateBegin
        {
            get
            {
                return Locate.Begin;
            }
            set
            {
                Locate.Begin = value;
            }
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("\t\t\t结束桩号")]
        [Description("结束桩号")]
        [DefaultValue(-2000)]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double LocateEnd
        {
            get
            {
                return Locate.End;
            }
            set
            {
                Locate.End = value;
            }
        }


        /// <summary>
        /// Not marked XmlIgnore, so unlike its neighbours it is both shown in the grid and
        /// serialized as the Offset element. It has no initializer and stays null until set or
        /// loaded.
        /// </summary>
        [XmlElement("Offset")]
        [Category("基础属性")]
        [DisplayName("\t\t偏移")]
        [Description("偏移")]
        public PropertyPoint Offset { get; set; }
        #endregion

        #region 其它信息
        /// <summary>
        /// Hidden from the grid but still serialized by XmlSerializer, since it has no XmlIgnore.
        /// The setter keeps the given instance rather than copying it, so later changes to that
        /// object show up here. It must not be set to null, because Step, LocateBegin and LocateEnd
        /// dereference it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public LocationLocate Locate
        {
            get => _Locate; set
            {
                _Locate = value;
            }
        }

        [XmlIgnore]
        [Category("其它")]
        [DisplayName("\t\t\t\t\t\t\t小数位数")]
        [Description("小数位数")]
        [TypeConverter(typeof(PropertyIntConverter))]
        public int Decision
        {
            get
            {
                // Maps straight to Other.Decimal with no range check; the default is 0.
                return Other.Decimal;
            }
            set
            {
                Other.Decimal = value;
            }
        }

        [XmlIgnore]
        [Category("其它")]
        [DisplayName("\t\t\t\t\t\t类型")]
        [Description("类型")]
        [DefaultValue(1)]
        [TypeConverter(typeof(CurveLocationTypeConverter))]
        public int LocationType
        {
            get
            {
                // Only PLINE_LOCAT_TYPE_Z decides the type; PLINE_LOCAT_TYPE_L is ignored when
                // reading.
                return (Other.Style & (int)CurveLocalStyle.PLINE_LOCAT_TYPE_Z) == 0 ? 0 : 1;
            }
            set
            {
                // Both type bits are cleared first, so exactly one of them stays set; any nonzero
                // value means type 1.
                Other.Style &= ~(int)(CurveLocalStyle.PLINE_LOCAT_TYPE_L | CurveLocalStyle.PLINE_LOCAT_TYPE_Z);
                // Example: with Style holding only PLINE_LOCAT_TO_INT, setting 1 leaves TO_INT
                // plus PLINE_LOCAT_TYPE_Z, and the getter then returns 1; setting 0 leaves TO_INT
                // plus PLINE_LOCAT_TYPE_L and reads back 0.
                if (value != 0)
                {
                    Other.Style |= (int)CurveLocalStyle.PLINE_LOCAT_TYPE_Z;
                }
                else
                {
                    Other.Style |= (int)CurveLocalStyle.PLINE_LOCAT_TYPE_L;
                }
            }
        }

        [XmlIgnore]
        [Category("其它")]
        [DisplayName("\t\t\t\t\t桩号取整")]
        [Description("桩号取整")]
        [DefaultValue(true)]
        [TypeConverter(typeof(YesNoConverter))]
        public bool IsInteger
        {
            // PLINE_LOCAT_TO_INT is set in LocationOther's default Style, so rounding is on until
            // turned off, matching DefaultValue(true).
            get => (Other.Style & (int)CurveLocalStyle.PLINE_LOCAT_TO_INT) != 0;
            set
            {
                // Only the PLINE_LOCAT_TO_INT bit changes; the type bits, the line type and the
                // other switches keep their values.
                if (value)
                {
                    Other.Style |= (int)CurveLocalStyle.PLINE_LOCAT_TO_INT;
                }
                else
                {
                    Other.Style &= ~(int)CurveLocalStyle.PLINE_LOCAT_TO_INT;
                }
            }
        }

        /// <summary>
        /// This and the next three switches follow the IsInteger pattern, each owning one bit of
        /// Other.Style: PLINE_LOCAT_SCALEONE, PLINE_LOCAT_DIRECTION, PLINE_LOCAT_NODE and
        /// PLINE_LOCAT_HEAD_TAIL.
        /// </summary>
        [XmlIgnore]
        [Category("其它")]
        [DisplayName("\t\t\t\t统一刻度")]
        [Description("统一刻度")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool IsScaleSame
        {
            get => (Other.Style & (int)CurveLocalStyle.PLINE_LOCAT_SCALEONE) != 0;
            set
            {
                if (value)
                {
                    Other.Style |= (int)CurveLocalStyle.PLINE_LOCAT_SCALEONE;
                }
                else
                {
                    Other.Style &= ~(int)CurveLocalStyle.PLINE_LOCAT_SCALEONE;
                }
            }
        }

        [XmlIgnore]
        [Category("其它")]
        [DisplayName("\t\t\t统一方向")]
        [Description("统一方向")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool IsDirectionSame
        {
            get => (Other.Style & (int)CurveLocalStyle.PLINE_LOCAT_DIRECTION) != 0;
            set
            {
                if (value)
                {
                    Other.Style |= (int)CurveLocalStyle.PLINE_LOCAT_DIRECTION;
                }
                else
                {
                    Other.Style &= ~(int)CurveLocalStyle.PLINE_LOCAT_DIRECTION;
                }
            }
        }

        [XmlIgnore]
        [Category("其它")]
        [DisplayName("\t\t标注在节点")]
        [Description("标注在节点")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool IsOnNode
        {
            get => (Other.Style & (int)CurveLocalStyle.PLINE_LOCAT_NODE) != 0;
            set
            {
                if (value)
                {
                    Other.Style |= (int)CurveLocalStyle.PLINE_LOCAT_NODE;
                }
                else
                {
                    Other.Style &= ~(int)CurveLocalStyle.PLINE_LOCAT_NODE;
                }
            }
        }

        [XmlIgnore]
        [Category("其它")]
        [DisplayName("\t显示首位")]
        [Description("显示首位")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool ShowHeadTail
        {
            get => (Other.Style & (int)CurveLocalStyle.PLINE_LOCAT_HEAD_TAIL) != 0;
            set
            {
                if (value)
                {
                    Other.Style |= (int)CurveLocalStyle.PLINE_LOCAT_HEAD_TAIL;
                }
                else
                {
                    Other.Style &= ~(int)CurveLocalStyle.PLINE_LOCAT_HEAD_TAIL;
                }
            }
        }

        [XmlIgnore]
        [Category("其它")]
        [DisplayName("显示方式")]
        [Description("显示方式")]
        [TypeConverter(typeof(LineTypeConverter))]
        public int CurveType
        {
            get
            {
                // PLINE_TYPE_ALL (0x1FFB) covers bits 0 to 12 except bit 2, so the style flags at
                // 0x080000 and above are untouched.
                return Other.Style & (int)LineType.PLINE_TYPE_ALL;
            }
            set
            {
                // Clearing the mask first makes a new line type replace the old one instead of
                // merging with it. The value itself is ORed unmasked, so it must stay within
                // PLINE_TYPE_ALL, or its extra bits would land on the style flags kept in the same
                // int.
                Other.Style &= ~(int)LineType.PLINE_TYPE_ALL;
                Other.Style |= value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Serialized size and angle of the label. Width and Height start at 200, the same size
    /// LocateSize reports when both are zero.
    /// </summary>
    public class LocationBase
    {
        [XmlAttribute]
        public double Angle { get; set; }
        [XmlAttribute]
        public double Height { get; set; } = 200;
        [XmlAttribute]
        public double Width { get; set; } = 200;
    }

    /// <summary>
    /// NotifyParentProperty on each member tells the property grid to refresh the owning Locate
    /// property when one of them is edited.
    /// </summary>
    [TypeConverter(typeof(LocationLocateConvert))]
    public class LocationLocate
    {
        [XmlAttribute]
        [NotifyParentProperty(true)]
        public double Begin { get; set; } = -1000;
        [XmlAttribute]
        [NotifyParentProperty(true)]
        public double End { get; set; } = -2000;
        [XmlAttribute]
        [NotifyParentProperty(true)]
        public double Step { get; set; } = 1000;

        /// <summary>
        /// Copies the three values into a new, independent instance; other must not be null.
        /// </summary>
        public LocationLocate(LocationLocate other)
        {
            this.Begin = other.Begin;
            this.End = other.End;
            this.Step = other.Step;
        }

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer; it starts with the defaults above.
        /// </summary>
        public LocationLocate()
        { }
    }

    /// <summary>
    /// Style starts with only PLINE_LOCAT_TO_INT set, so a new label has rounding on and neither
    /// type bit set until LocationType is written.
    /// </summary>
    public class  LocationOther
    {
        [XmlAttribute]
        public int Decimal { get; set; }
        [XmlAttribute]
        public int Style { get; set; } = (int)CurveLocalStyle.PLINE_LOCAT_TO_INT;
    }
}

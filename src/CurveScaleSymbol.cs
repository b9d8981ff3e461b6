/*
 * Edits a scale symbol drawn along a curve, with its data split across several objects. Base holds
 * the symbol name, size and angle, and Locate holds the begin and end positions and step. Offset
 * holds the offset, and Other.Style packs the display flags together with a line-type field. The
 * browsable properties are XmlIgnore views over these objects, and those objects are what XML
 * serialization writes. Within each category, the display names carry leading tabs whose count
 * falls in declaration order. The SymbolEditor wrapper is reloaded from MarkName and the inherited
 * Geo on every read.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Design;
using SymbolLibInterface;
using SigmaDrawerStyle;

namespace EltaVik.SigmaDrawerStyle
{
    [TypeConverter(typeof(PropertySorter))]
    [XmlRoot("ScaleSymbol")]
    public class CurveScaleSymbol : CurveView
    {
        /// <summary>
        /// These category names have no tabs and match this class's Category attributes exactly.
        /// </summary>
        List<string> categorys = new List<string> { "基础属性", "桩号", "其它" };

        /// <summary>
        /// Only the Y part is exposed in the grid, through YOffset, so X changes only through XML
        /// or code.
        /// </summary>
        [XmlElement("Offset")]
        [Browsable(false)]
        public PropertyPoint Offset { get; set; } = new PropertyPoint();
        [Browsable(false)]
        public ScaleSymbol Base { get; set; } = new ScaleSymbol();
        [Browsable(false)]
        public SymbolLocate Locate { get; set; } = new SymbolLocate();

        [Browsable(false)]
        [XmlElement("Other")]
        public SymbolOther Other { get; set; } = new SymbolOther();

        /// <summary>
        /// A single wrapper instance is kept and handed to the symbol editor; the getter overwrites
        /// its fields before returning it.
        /// </summary>
        private SymbolNameWrapper symbolEditor = new SymbolNameWrapper();
        public CurveScaleSymbol()
        {
            TypeName = "刻度";
        }


        /// <summary>
        /// Hidden and not serialized here; the name is saved through Base, whose MarkName is an XML
        /// attribute.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [Editor("UCDraw.Editor.MarkEditor, UCDraw", typeof(UITypeEditor))]
        /// <summary>
        /// 符号名
        /// </summary>
        public string MarkName
        {
            get => Base.MarkName;
            set => Base.MarkName = value;
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("\t\t\t\t\t\t\t\t刻度符号")]
        [Description("刻度符号")]
        [Editor("EltaVik.SigmaDrawerStyle.PropertyEditorSymbol, EltaVik.SigmaDrawerStyle", typeof(UITypeEditor))]
        public SymbolNameWrapper SymbolEditor
        {
            // Reloading on every read keeps the wrapper in step with changes made to MarkName or
            // Geo elsewhere.
            get
            {
                symbolEditor.SymbolName = MarkName;
                symbolEditor.DrawerGeo = Geo;
                return symbolEditor;
            }
            // Adopts the edited wrapper and copies its geometry and then its name back; these
            // assignments are what make an editor's choice stick.
            set
            {
                symbolEditor = value;
                Geo = symbolEditor.DrawerGeo;
                MarkName = symbolEditor.SymbolName;
            }
        }

        /// <summary>
        /// Step, LocateBegin and LocateEnd write straight into Locate with no check on sign or
        /// order; Locate starts at Begin -1000, End -2000 and Step 200.
        /// </summary>
        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("\t\t\t\t\t\t\t步长")]
        [Description("步长")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Step
        {
            get => Locate.Step;
            set => Locate.Step = value;
        }

        [XmlIgnore]
        [Category("基础属性")]
        [DisplayName("\t\t\t\t\t\t尺寸")]
        [Description("尺寸")]
        [TypeConverter(typeof(PropertySizeConvert))]
        public SizeF LocateSize
        {
            // Width and height are stored as double but shown as a float SizeF, so a grid round
            // trip rounds them: 0.1 comes back as about 0.100000001.
            get => new SizeF((float)Base.Width, (float)Base.Height);
            set
            {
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
            get => Base.Angle;
            set => Base.Angle = value;
        }


        [XmlIgnore]
        [Category("桩号")]
        [DisplayName("\t\t\t\t开始桩号")]
        [Description("开始桩号")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double LocateBegin
        {
            get => Locate.Begin;
            set => Locate.Begin = value;
        }

        [XmlIgnore]
        [Category("桩号")]
        [DisplayName("\t\t\t结束桩号")]
        [Description("结束桩号")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double LocateEnd
        {
            get => Locate.End;
            set => Locate.End = value;
        }

        /// <summary>
        /// The setter swaps in a new point that keeps the X offset.
        /// </summary>
        [XmlIgnore]
        [Category("桩号")]
        [DisplayName("\t\t偏移")]
        [Description("偏移")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        /// <summary>
        /// 左偏为正 右偏为负
        /// </summary>
        public double YOffset
        {
            get => Offset.Y;
            set => Offset = new PropertyPoint(Offset.X, value);
        }


        [XmlIgnore]
        [Category("其它")]
        [DisplayName("\t\t\t\t\t桩号取整")]
        [Description("桩号取整")]
        [TypeConverter(typeof(Converter.YesNoConverter))]
        public bool IsInteger
        {
            // Each flag below is one bit of Other.Style, and none of them falls inside the
            // PLINE_TYPE_ALL line-type mask used by CurveType.
            get => (Other.Style & (int)CurveLocalStyle.PLINE_LOCAT_TO_INT) != 0;
            // Each flag setter here ORs in or masks out just its own bit of Other.Style, so the
            // five toggles are independent of one another.
            set
            {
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


        [XmlIgnore]
        [Category("其它")]
        [DisplayName("\t\t\t\t统一刻度")]
        [Description("统一刻度")]
        [TypeConverter(typeof(Converter.YesNoConverter))]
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
        [TypeConverter(typeof(Converter.YesNoConverter))]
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
        [TypeConverter(typeof(Converter.YesNoConverter))]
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
        [TypeConverter(typeof(Converter.YesNoConverter))]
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
        /// <summary>
        /// Masks Other.Style with PLINE_TYPE_ALL, as CurveProperty.CurveType does. The setter
        /// clears those bits and ORs the value in unmasked.
        /// </summary>
        [XmlIgnore]
        [Category("其它")]
        [DisplayName("显示方式")]
        [Description("显示方式")]
        [TypeConverter(typeof(Converter.LineTypeConverter))]
        public int CurveType
        {
            get => Other.Style & (int)LineType.PLINE_TYPE_ALL;
            set
            {
                Other.Style &= ~(int)LineType.PLINE_TYPE_ALL;
                Other.Style |= value;
            }
        }
    }
}

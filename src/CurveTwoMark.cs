/*
 * Holds a symbol name, size, angle, distance (Step) and offset for a curve decoration, all stored
 * as XML attributes along with a packed Style integer. Style carries two groups of bits, which
 * DistanceMode and CurveType expose separately. Neither of those two is serialized, so both reach
 * XML only through the Style attribute. SymbolEditor links the symbol picker to MarkName and the
 * inherited Geo.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using EltaVik.SigmaDrawerStyle.Converter;
using System.Drawing.Design;

namespace EltaVik.SigmaDrawerStyle
{
    [XmlRoot("Mark2")]
    public class CurveTwoMark : CurveView
    {
        public CurveTwoMark()
        {
            TypeName = "两个符号";
        }
       
        /// <summary>
        /// Serialized as the Value attribute rather than under its own name.
        /// </summary>
        private string _MarkName;
        [XmlAttribute("Value")]
        [Browsable(false)]
        public string MarkName
        {
            get => _MarkName;
            set => _MarkName = value;
        }


        private SymbolNameWrapper symbolEditor = new SymbolNameWrapper();
        /// <summary>
        /// The leading tab makes this a separate category from the untabbed 基础属性 used by the rest
        /// of this class.
        /// </summary>
        [Category("\t基础属性")]
        [DisplayName("\t\t\t\t\t\t\t\t符号")]
        [Description("符号")]
        [XmlIgnore]
        [Editor("EltaVik.SigmaDrawerStyle.PropertyEditorSymbol, EltaVik.SigmaDrawerStyle", typeof(System.Drawing.Design.UITypeEditor))]
        public SymbolNameWrapper SymbolEditor
        {
            // Reloads the shared wrapper from MarkName and Geo on each read; the setter copies the
            // editor's geometry and name back.
            get
            {
                this.symbolEditor.SymbolName = MarkName;
                this.symbolEditor.DrawerGeo = Geo;
                return this.symbolEditor;
            }
            set
            {
                this.symbolEditor = value;
                Geo = this.symbolEditor.DrawerGeo;
                MarkName = this.symbolEditor.SymbolName;
            }
        }

        /// <summary>
        /// Field initializers run before attributes are read, so Height and Width stay 200 and Step
        /// stays 1 when the XML omits them.
        /// </summary>
        private double _Height = 200;
        [Category("基础属性")]
        [DisplayName("\t\t\t\t\t\t\t高度")]
        [XmlAttribute("Height")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Height
        {
            get => _Height;
            set => _Height = value;
        }
        private double _Width = 200;
        [Category("基础属性")]
        [DisplayName("\t\t\t\t\t\t宽度")]
        [XmlAttribute("Width")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Width
        {
            get => _Width;
            set => _Width = value;
        }

        private double _Angle;
        [Category("基础属性")]
        [DisplayName("\t\t\t\t\t角度")]
        [XmlAttribute("Angle")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Angle
        {
            get => _Angle;
            set => _Angle = value;
        }

        /// <summary>
        /// Starts with PLINE_FAL_DIS_IN set, inside the DistanceMode mask PLINE_FAL_DIS_ALL.
        /// </summary>
        private int _Style = (int)TwoMarkType.PLINE_FAL_DIS_IN;
        [Category("基础属性")]
        [DisplayName("\t\t\t\t类型")]
        [XmlIgnore]
        [TypeConverter(typeof(TwoMarkTypeConverter))]
        public int DistanceMode
        {
            // Only the two PLINE_FAL_DIS_ALL bits are read or cleared, leaving the line-type bits
            // alone; the value is ORed in without masking.
            get => _Style & (int)TwoMarkType.PLINE_FAL_DIS_ALL;
            set
            {
                _Style &= ~(int)TwoMarkType.PLINE_FAL_DIS_ALL;
                _Style |= value;
            }
        }

        /// <summary>
        /// Hidden raw word; setting it replaces the distance-mode and line-type bits together,
        /// which is how XML restores both.
        /// </summary>
        [Category("基础属性")]
        [DisplayName("\t\t\t风格")]
        [Browsable(false)]
        [XmlAttribute("Style")]
        public int Style
        {
            get => _Style;
            set => _Style = value;
        }

        private double _Step = 1;
        [Category("基础属性")]
        [DisplayName("\t\t距离")]
        [XmlAttribute("Step")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Step
        {
            get => _Step;
            set => _Step = value;
        }

        private double _Offset;
        [Category("基础属性")]
        [DisplayName("\t偏移")]
        [XmlAttribute("Offset")]
        [TypeConverter(typeof(PropertyDoubleConverter))]
        public double Offset
        {
            get => _Offset;
            set => _Offset = value;
        }

        private int _CurveType;

        [Category("基础属性")]
        [DisplayName("显示方式")]
        [XmlIgnore]
        [TypeConverter(typeof(Converter.LineTypeConverter))]
        /// <summary>
        /// 线形显示
        /// </summary>
        public int CurveType
        {
            // Shares _Style with DistanceMode; the two masks PLINE_TYPE_ALL and PLINE_FAL_DIS_ALL
            // do not overlap, so setting one does not change the other.
            get => _Style & (int)LineType.PLINE_TYPE_ALL;
            // Clears only the line-type bits, so a DistanceMode already chosen survives; the value
            // is ORed in unmasked.
            set
            {
                _Style &= ~(int)LineType.PLINE_TYPE_ALL;
                _Style |= value;
            }
        }
    }
}

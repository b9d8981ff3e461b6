/*
 * Holds contour-drawing settings for a property grid: an interval, a step, two layer paths, how
 * faults are supplied and a Z range. The constructor fills in the defaults. It also asks the
 * supplied IContourPropertyChange once for the mesh minimum and maximum. It keeps those two
 * numbers privately and uses them only to seed ZValueRange the first time that property is read.
 * ZValue is the child object the grid expands for that range.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using EltaVik.SigmaDrawerStyle.Converter;

namespace EltaVik.SigmaDrawerStyle
{
    public class ContourProperty
    {
        private IContourPropertyChange iChange;
        public ContourProperty(IContourPropertyChange iChange)
        {
            this.iChange = iChange;
            contourInterval = 10;
            contourOnStep = 5;
            contourTypeName = "Layer:\\Contour\\Mark";
            contourNoTypeName = "Layer:\\Contour\\Other";
            // Starts at the first FaultMethod member, with FaultFile empty beside it.
            faultExistMethod = FaultMethod.没有断层;
            faultFile = string.Empty;
            minValue = iChange.GetMeshItemsMinValue();
            maxValue = iChange.GetMeshItemsMaxValue();
        }

        /// <summary>
        /// The grid shows these member names directly as the drop-down choices for
        /// FaultExistMethod.
        /// </summary>
        public enum FaultMethod
        {
            没有断层,
            断层在文件中,
            断层在指定类别中
        }
        private System.Collections.Generic.List<string> categorys = new System.Collections.Generic.List<string>()
         {
             "曲面", "断层", "其他", "杂项"
         };


        private int contourInterval;

        /// <summary>
        /// The grid orders entries alphabetically by DisplayName, and a tab sorts before printable
        /// characters. So leading tabs place an entry ahead of names with fewer tabs.
        /// </summary>
        [XmlIgnore]
        [Category("曲面")]
        [DisplayName("\t\t\t等值线间隔")]
        public int ContourInterval
        {
            get { return contourInterval; }
            set { contourInterval = value; }
        }

        private int contourOnStep;

        [XmlIgnore]
        [Category("曲面")]
        [DisplayName("\t\t\t等值线上步长")]
        public int ContourOnStep
        {
            get { return contourOnStep; }
            set { contourOnStep = value; }
        }

        private ZValue zValue;

        [XmlIgnore]
        [Category("曲面")]
        [DisplayName("\t\t\tZ值范围")]
        [TypeConverter(typeof(BaseExpandableConverter))]
        public ZValue ZValueRange
        {
            // The first read starts the range at the values captured at construction; later edits
            // through the grid or the setter are kept.
            get
            {
                if (zValue == null)
                {
                    zValue = new ZValue();
                    zValue.Zmin = minValue;
                    zValue.Zmax = maxValue;
                }
                return zValue;
            }
            set
            {
                zValue = value;
            }
        }

        private string contourTypeName;
        [XmlIgnore]
        [Category("层位")]
        [DisplayName("\t\t\t等值线上数类别名")]
        public string ContourTypeName
        {
            get { return contourTypeName; }
            set { contourTypeName = value; }
        }

        private string contourNoTypeName;
        [XmlIgnore]
        [Category("层位")]
        [DisplayName("\t\t\t等值线上数类别名")]
        public string ContourNoTypeName
        {
            get { return contourNoTypeName; }
            set { contourNoTypeName = value; }
        }

        private FaultMethod faultExistMethod;

        [XmlIgnore]
        [Category("断层")]
        [DisplayName("\t\t\t断层存在方式")]
        public FaultMethod FaultExistMethod
        {
            get { return faultExistMethod; }
            set { faultExistMethod = value; }
        }

        private string faultFile;
        [XmlIgnore]
        [Category("断层")]
        [DisplayName("\t\t\t断层文件")]
        [Editor("UCDraw.PropertyGrids.PropertyGridOpenFile, UCDraw",
            typeof(System.Drawing.Design.UITypeEditor))]
        public string FaultFile
        {
            get { return faultFile; }
            set { faultFile = value; }
        }

        /// <summary>
        /// FaultType is the only member of this class without XmlIgnore.
        /// </summary>
        [Category("断层")]
        [DisplayName("\t\t\t断层类别")]
        [Editor("UCDraw.Editor.LayerEditor, UCDraw",
            typeof(System.Drawing.Design.UITypeEditor))]
        public string FaultType { get; set; }

        /// <summary>
        /// Mesh limits captured by the constructor. Their only use is the lazy default of
        /// ZValueRange.
        /// </summary>
        private double minValue;
        private double maxValue;
    }

    /// <summary>
    /// Min/max pair shown as an expandable child row. NotifyParentProperty on both members lets the
    /// grid refresh the parent row when either one changes.
    /// </summary>
    public class ZValue
    {
        private double maxValue;
        private double minValue;
        public ZValue()
        {
        }
        /// <summary>
        /// Three tabs here against two on Zmax keep the minimum listed first.
        /// </summary>
        [DisplayName("\t\t\t最小")]
        [XmlIgnore]
        [NotifyParentProperty(true)]
        public double Zmin
        {
            get
            {
                return minValue;

            }
            set
            {
                minValue = value;
            }
        }
        [DisplayName("\t\t最大")]
        [XmlIgnore]
        [NotifyParentProperty(true)]
        public double Zmax
        {
            get
            {
                return maxValue;

            }
            set
            {
                maxValue = value;
            }
        }
        /// <summary>
        /// Text for the collapsed row. For example, min 0 and max 250 give "0,250".
        /// </summary>
        public override string ToString()
        {
            return $"{minValue},{maxValue}";
        }
    }
}

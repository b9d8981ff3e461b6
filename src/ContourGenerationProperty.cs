/*
 * Holds contour settings for a property grid: interval and step, a Z range, two layer names, and
 * how faults are supplied. The fault file is picked through UIFilenameEditor and the fault
 * category through DropDownTypeEditor.
 */
using System.ComponentModel;
using EltaVik.SigmaDrawerStyle.Converter;
using System.Drawing.Design;

namespace EltaVik.SigmaDrawerStyle
{
    public class ContourGenerationProperty
    {
        private double interval;
        private int step;

        private double zMax;
        private double zMin;

        /// <summary>
        /// Faults start as 没有断层, with an empty file name rather than null.
        /// </summary>
        private ContourFaultKind faultKind = ContourFaultKind.没有断层;
        private string faultFile = string.Empty;
        private string categoryNameA;
        private string categoryNameB;

        /// <summary>
        /// The 间隔 category has two leading tabs and the others one, so a grid ordering categories
        /// by name shows it first.
        /// </summary>
        [Category("\t\t间隔")]
        [DisplayName("\t\t\t\t\t\t等值线间隔")]
        [ReadOnly(false)]
        public double Interval { get => interval; set => interval = value; }

        [Category("\t\t间隔")]
        [DisplayName("\t\t\t\t\t\t等值线上数步长")]
        [ReadOnly(false)]
        public int Step { get => step; set => step = value; }

        [Category("\tZ值范围")]
        [DisplayName("\t\t\t\t\t\t最小")]
        [ReadOnly(false)]
        public double ZMin { get => zMin; set => zMin = value; }

        [Category("\tZ值范围")]
        [DisplayName("\t\t\t\t\t\t最大")]
        [ReadOnly(false)]
        public double ZMax { get => zMax; set => zMax = value; }

        [Category("\t层位")]
        [DisplayName("\t\t\t\t\t\t带标注")]
        [ReadOnly(false)]
        public string CategoryNameA { get => categoryNameA; set => categoryNameA = value; }

        [Category("\t层位")]
        [DisplayName("\t\t\t\t\t\t无标注")]
        [ReadOnly(false)]
        public string CategoryNameB { get => categoryNameB; set => categoryNameB = value; }

        [Category("\t断层")]
        [DisplayName("\t\t\t\t\t\t断层存在方式")]
        [ReadOnly(false)]
        public ContourFaultKind FaultKind { get => faultKind; set => faultKind = value; }

        /// <summary>
        /// Because of ReadOnly(true), UIFilenameEditor.GetEditStyle sees IsReadOnly as true and
        /// returns DropDown instead of Modal.
        /// </summary>
        [Category("\t断层")]
        [DisplayName("\t\t\t断层文件")]
        [ReadOnly(true)]
        [Editor(typeof(UIFilenameEditor), typeof(UITypeEditor))]
        public string FaultFile { get => faultFile; set => faultFile = value; }

        /// <summary>
        /// Initialized inline, so it is never null on a new instance.
        /// </summary>
        [Category("\t断层")]
        [DisplayName("\t\t\t断层类别")]
        [Editor(typeof(DropDownTypeEditor), typeof(UITypeEditor))]
        [ReadOnly(true)]
        public DropdownPropertyWrapper LayerNames { get; set; } = new DropdownPropertyWrapper();
    }
}

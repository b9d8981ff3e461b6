/*
 * Collects the settings of a conditional delete for a property grid: a filter condition edited
 * through ConditionDeletionConvert, the criterion kind, a threshold, the delete method and a layer
 * name.
 */
using System.ComponentModel;
using EltaVik.SigmaDrawerStyle.Converter;

namespace EltaVik.SigmaDrawerStyle
{
    public class ConditionDeletionProperty
    {
        /// <summary>
        /// Until set, kind and method hold their enum's zero value, the threshold is 0, and the
        /// layer name and condition are null.
        /// </summary>
        private ConditionDeletionKind kind;
        /// <summary>
        /// 删除依据 has five leading tabs and the other entries six, so a grid sorting by display name
        /// places it after them.
        /// </summary>
        private double threshold;
        private DeletionMethod method;
        private string layerName;

        /// <summary>
        /// 筛选条件
        /// </summary>
        [Category("\t条件删除")]
        [DisplayName("\t\t\t\t\t\t筛选条件")]
        [TypeConverter(typeof(ConditionDeletionConvert))]
        public string ConditionDeletion { get; set; }

        /// <summary>
        /// 删除依据
        /// </summary>
        [Category("\t条件删除")]
        [DisplayName("\t\t\t\t\t删除依据")]
        public ConditionDeletionKind Kind { get => kind; set => kind = value; }

        /// <summary>
        /// 门限值
        /// </summary>
        [Category("\t条件删除")]
        [DisplayName("\t\t\t\t\t\t门限值")]
        public double Threshold { get => threshold; set => threshold = value; }

        /// <summary>
        /// 删除方法
        /// </summary>
        [Category("\t条件删除")]
        [DisplayName("\t\t\t\t\t\t删除方法")]
        public DeletionMethod Method { get => method; set => method = value; }

        /// <summary>
        /// 层位
        /// </summary>
        [Category("\t条件删除")]
        [DisplayName("\t\t\t\t\t\t层位")]
        public string LayerName { get => layerName; set => layerName = value; }
    }
}

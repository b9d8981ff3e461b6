/*
 * Defines a grid column whose cells are GradientColorCell instances. It starts with one such cell
 * as its template and rejects other cell types as a template.
 */
using EltaVik.SigmaDrawerUtil;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace EltaVik.SigmaDrawerStyle
{
    public class GradientColorColumn : DataGridViewColumn
    {
        public GradientColorColumn() : base(new GradientColorCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // The check runs from the value's type, so it passes only for a GradientColorCell
                // or a type that it derives from; null goes straight to the base.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(GradientColorCell)))
                {
                    throw new InvalidCastException("渐变色编辑控件错误");
                }
                base.CellTemplate = value;
            }
        }

        public override string ToString()
        {
            // Produces text such as GradientColorColumn { Name=Colors, Index=2 }.
            var sb = new StringBuilder(64);
            sb.Append("GradientColorColumn { Name=");
            sb.Append(Name);
            sb.Append(", Index=");
            sb.Append(Index.ToString(CultureInfo.CurrentCulture));
            sb.Append(" }");
            return sb.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
    }
}

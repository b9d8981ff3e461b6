/*
 * Defines a grid column of TextColorCell cells. It starts with one as its template and rejects
 * other cell types as a template.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace EltaVik.SigmaDrawerStyle
{
    public class TextColorColumn : DataGridViewColumn
    {
        public TextColorColumn() : base(new TextColorCell())
        {
        }

        public override DataGridViewCell? CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // The test runs from the value's type, so only a TextColorCell or one of its base
                // types passes; null is handed to the base unchanged.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(TextColorCell)))
                {
                    throw new InvalidCastException("颜色编辑控件错误");
                }
                base.CellTemplate = value;
            }
        }

        public override string ToString()
        {
            // Yields text such as TextColorColumn { Name=Fill, Index=0 }.
            var sb = new StringBuilder(64);
            sb.Append("TextColorColumn { Name=");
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

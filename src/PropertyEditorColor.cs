/*
 * Lets a property grid edit a colour in a modal FrmSigmaColor dialog and draws the colour as a
 * swatch. EditValue starts the dialog on the incoming Color. It shows the dialog through the
 * grid's editor service when one is offered, and as a standalone dialog otherwise.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// Colour rows (Color and Color?): opens FrmSigmaColor on the current colour and paints a
    /// swatch.
    /// </summary>
    public class PropertyEditorColor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var form = new FrmSigmaColor())
            {
                // If the value is null or not a Color, the dialog opens on its own default colour.
                if (value is Color color)
                {
                    form.SelectedColor = color;
                }
                var editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                var result = editorService != null ? editorService.ShowDialog(form) : form.ShowDialog();
                // Any result other than OK returns the original object, so the row is left
                // unedited.
                return result == DialogResult.OK ? form.SelectedColor : value;
            }
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context) => true;

        public override void PaintValue(PaintValueEventArgs e)
        {
            // Values that are not a Color paint nothing.
            if (e.Value is Color color)
            {
                using (var brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
            }
        }
    }
}

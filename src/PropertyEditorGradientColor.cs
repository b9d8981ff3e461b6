/*
 * Edits a GradientColors list in a modal FrmGradientColor dialog. The dialog works on clones of
 * the stops, so a cancelled edit never touches the original list. Only on OK is a new
 * GradientColors built from the dialog's stops and Z range and returned, as an object distinct
 * from the one passed in.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using EltaVik.SigmaDrawerUtil;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// Colour-stop rows (GradientColors): opens FrmGradientColor on copies of the stops and, on OK,
    /// gives a new GradientColors with the edited stops and the dialog's Z range.
    /// </summary>
    public class PropertyEditorGradientColor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Any other value, null included, is returned as it is, without opening the dialog.
            if (value is not GradientColors colors)
            {
                return value;
            }
            using (var form = new FrmGradientColor { EffectColors = colors.Select(item => item.Clone()).ToList(), ZMin = colors.ZMin, ZMax = colors.ZMax })
            {
                var editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                var result = editorService != null ? editorService.ShowDialog(form) : form.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return value;
                }
                // ZMin and ZMax are taken from the dialog, so a range changed there is kept
                // together with the stops.
                var edited = new GradientColors { ZMin = form.ZMin, ZMax = form.ZMax };
                edited.AddRange(form.EffectColors);
                return edited;
            }
        }
    }
}

/*
 * Property-grid editor for a WellFontEx value. The grid row shows a swatch of its font color.
 * Editing opens a font dialog with color enabled, seeded from the current value, and its result
 * becomes a new WellFontEx.
 */
namespace EltaVik.SigmaDrawerStyle {
    using System;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class PropertyEditorWellFontEx : UITypeEditor {
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.Modal;
        }

        public override void PaintValue(PaintValueEventArgs e) {
            WellFontEx wellFont = e.Value as WellFontEx;
            if (wellFont != null) {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(wellFont.FontColor)) {
                    // The swatch is 20 pixels wide at the left edge; making it one pixel shorter
                    // than the row keeps the bottom edge of the black outline inside the bounds.
                    System.Drawing.Rectangle r = new System.Drawing.Rectangle(e.Bounds.X, e.Bounds.Y, 20, (e.Bounds.Height - 1));
                    e.Graphics.FillRectangle(brush, r);
                    e.Graphics.DrawRectangle(System.Drawing.Pens.Black, r);
                }
            }
        }

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context) {
            return true;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) {
            WellFontEx wellFont = value as WellFontEx;
            if (wellFont == null) return value;

            // The service is only checked for presence; the font dialog is shown directly, not
            // through it.
            IWindowsFormsEditorService editorService = (provider?.GetService(typeof(IWindowsFormsEditorService))) as IWindowsFormsEditorService;
            if (editorService == null) return value;

            using (FontDialog fontDialog = new FontDialog()) {
                fontDialog.Font = WellFontEx.ToFont(wellFont);
                fontDialog.Color = wellFont.FontColor;
                fontDialog.ShowColor = true;

                if (fontDialog.ShowDialog() == DialogResult.OK) {
                    // Font and color come from the dialog, while Text is copied from the old
                    // value; on cancel the original object is returned.
                    var newWellFont = WellFontEx.FromFont(fontDialog.Font);
                    newWellFont.FontColor = fontDialog.Color;
                    newWellFont.Text = wellFont.Text;
                    return newWellFont;
                }
            }

            return value;
        }
    }
}

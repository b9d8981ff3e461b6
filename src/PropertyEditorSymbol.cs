/*
 * Property-grid editor for a symbol name tied to a drawer object. Editing opens that drawer's
 * symbol-selection form for its library path. Painting draws the chosen symbol as a small square
 * preview. The form reports the pick through a callback that stores it in a field, and EditValue
 * reads that field after the dialog closes with OK.
 */
namespace EltaVik.SigmaDrawerStyle {
    using Math = System.Math;

    using EltaVikDrawLib;
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using SymbolLibInterface;

    public class PropertyEditorSymbol : System.Drawing.Design.UITypeEditor {
        /// <summary>
        /// Holds the last name passed to the callback and carries it over between edits, so an OK
        /// with no callback call reuses the earlier pick, or the empty string on first use.
        /// </summary>
        string selectedSymbol = string.Empty;
        public PropertyEditorSymbol() {
        }

        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {

            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) {
            IWindowsFormsEditorService editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (editorService != null) {
                SymbolNameWrapper wrapper = value as SymbolNameWrapper;
                // No wrapper, or one without the drawer, has no library to pick from.
                if (wrapper?.DrawerGeo == null) {
                    return value;
                }
                EltaVikXY geo = wrapper.DrawerGeo;
                string path = string.Empty;
                geo.GetLibraryPath(ref path);
                using Form form = SymbolHelp.CreateSymbolSelectForm(geo, path, AcceptSymbolName);
                DialogResult result = editorService.ShowDialog(form);
                if (result == DialogResult.OK) {
                    // The result is a new wrapper with the same drawer and the picked name; the
                    // incoming value is left untouched.
                    var w = new SymbolNameWrapper();
                    w.DrawerGeo = geo;
                    w.SymbolName = selectedSymbol;
                    return w;
                } else {
                    return value;
                }
            }

            return value;
        }

        private string AcceptSymbolName(string symbolName) {
            return selectedSymbol = symbolName;
        }

        public override void PaintValue(PaintValueEventArgs e) {
            if (!(e.Value is SymbolNameWrapper)) {
                base.PaintValue(e);
                return;
            }
            SymbolNameWrapper wrapper = e.Value as SymbolNameWrapper;

            if (wrapper == null || string.IsNullOrEmpty(wrapper.SymbolName) || wrapper.DrawerGeo == null) {
                base.PaintValue(e);
                return;
            }
            // Determine the dimensions of the square
            int size = Math.Min(e.Bounds.Width, e.Bounds.Height);
            // Center the square within the bounds
            int x = e.Bounds.X + (e.Bounds.Width - size) / 2;
            // For bounds 20 wide and 16 high at (0,0): size is 16, x = 0 + (20 - 16) / 2 = 2 and y
            // = 0 + 0 = 0, so the preview is centered horizontally.
            int y = e.Bounds.Y + (e.Bounds.Height - size) / 2;
            string symbolName = wrapper.SymbolName;

            // Render the symbol as an image
            using Bitmap img = new Bitmap(size, size);
            using Graphics graphics = Graphics.FromImage(img);
            // The drawer paints through a native device context on the bitmap; GetHdc must be
            // paired with ReleaseHdc, and the release comes before the bitmap is copied to the
            // grid so that the native drawing is finished in it.
            IntPtr hdc = graphics.GetHdc();
            IntPtr hDib = IntPtr.Zero;
            wrapper.DrawerGeo.DrawerDrawSymbolFill(symbolName, hdc, size, size, ref hDib);
            graphics.ReleaseHdc();
            e.Graphics.DrawImage(img, x, y, size, size);
        }
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context) {
            return true;
        }
    }
}

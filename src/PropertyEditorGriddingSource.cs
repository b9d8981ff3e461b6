/*
 * Property-grid editor that lets the user pick a point or text file in a modal open-file dialog
 * and stores the file's path as the value.
 */
namespace EltaVik.SigmaDrawerStyle {
    using System;
    using System.Drawing.Design;
    using System.Windows.Forms;

    public class PropertyEditorGriddingSource : UITypeEditor {
        OpenFileDialog fileDialog = new OpenFileDialog();
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) {
            fileDialog.FileName = value?.ToString();
            fileDialog.Filter = "Point File|*.xyz|Text File|*.txt|All Files|*.*";
            if (fileDialog.ShowDialog() == DialogResult.OK) {
                return fileDialog.FileName;
            }
            // On cancel the base editor returns the value it was given, so the path stays
            // unchanged.
            return base.EditValue(context, provider, value);
        }
    }

}

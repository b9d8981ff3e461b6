/*
 * A property-grid editor for file-path strings. Its button opens an open-file or save-file dialog
 * prefilled with the current value, and the chosen path becomes the new value. The nested
 * attributes choose the save dialog and supply a filter.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace EltaVik.SigmaDrawerStyle
{
    public class UIFilenameEditor : UITypeEditor
    {
        /// <summary>
        /// Filter is assigned directly to FileDialog.Filter, so it must use that property's
        /// "description|pattern" pairs or the assignment throws.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class FileDialogFilterAttribute : Attribute
        {
            private string _filter = String.Empty;
            public string Filter
            {
                get { return _filter; }
            }
            public FileDialogFilterAttribute(string filter)
            {
                _filter = filter;
            }
        }
        /// <summary>
        /// Only its presence counts; EditValue checks whether the property carries it.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class SaveFileAttribute : Attribute
        {
            public SaveFileAttribute() { }
        }

        public enum FileDialogType
        {
            LoadFileDialog,
            SaveFileDialog
        }

        /// <summary>
        /// Modal gives the "..." button that makes the grid call EditValue. A read-only property or
        /// a missing instance gets DropDown instead.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Continue to our editor whenever this is not a read-only property
            if (context != null && context.Instance != null)
            {
                if (!context.PropertyDescriptor.IsReadOnly)
                {
                    return UITypeEditorEditStyle.Modal;
                }
            }

            // All other cases (read-only objects/properties)
            return UITypeEditorEditStyle.DropDown;
        }

        [RefreshProperties(RefreshProperties.All)] //to refresh all property grid
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context, provider or instance, the base editor is used, and it returns the
            // value unchanged.
            if (context == null || provider == null || context.Instance == null)
            {
                return base.EditValue(context, provider, value);
            }

            // Determine the FileDialogType from the SaveFileAttribute of
            // the passed PropertyDescriptor
            FileDialog dialog;
            if (context.PropertyDescriptor.Attributes[typeof(SaveFileAttribute)] == null)
            {
                dialog = new OpenFileDialog();
            }
            else
            {
                dialog = new SaveFileDialog();
            }

            // The title uses the display name as written, including any leading tabs it carries.
            dialog.Title = "Select " + context.PropertyDescriptor.DisplayName;
            dialog.FileName = (string)value;

            // Apply any FileDialogFilter attribute
            FileDialogFilterAttribute attr = (FileDialogFilterAttribute)context.PropertyDescriptor.Attributes[typeof(FileDialogFilterAttribute)];
            if (attr != null)
            {
                dialog.Filter = attr.Filter;
            }

            // Perform the drop down dialog
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Cancelling keeps the incoming value, so the property is left unchanged.
                value = dialog.FileName;
            }

            // Dispose and return
            dialog.Dispose();
            return value;
        }
    }
}

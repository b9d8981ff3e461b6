/*
 * A property grid drop-down editor for values held in a DropdownPropertyWrapper. EditValue fills
 * one reused ListBox with the wrapper's names, selects its CurrentIndex and opens the list through
 * the Windows Forms editor service. When the user picks or clicks an entry, the handler stores the
 * new index back into the same wrapper and closes the drop-down. The wrapper object itself is
 * returned, so the change reaches the property by changing that object, not by returning a new
 * value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    /// <summary>
    /// 属性界面中用于实现级联下拉的下拉列表处理类
    /// </summary>
    public class DropDownTypeEditor : UITypeEditor
    {
        private IWindowsFormsEditorService editorService;
        private DropdownPropertyWrapper wrapper = null;

        private ListBox listBox = new ListBox();

        public DropDownTypeEditor()
        {
            listBox.BorderStyle = BorderStyle.None;
            listBox.SelectedIndexChanged += SelectedIndexChangedOfListBox;
            // A click on the entry already selected changes no selection, but commits and closes
            // all the same.
            listBox.Click += SelectedIndexChangedOfListBox;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A value that is not a DropdownPropertyWrapper, or a provider without the editor
            // service, comes back unchanged and no list is shown.
            editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

            if (!(value is DropdownPropertyWrapper))
            {
                return value;
            }

            if (editorService != null)
            {
                // The last edit's wrapper is let go first, so the selection that clearing drops is
                // not written to it.
                wrapper = null;
                listBox.Items.Clear();
                wrapper = value as DropdownPropertyWrapper;
                foreach (var item in wrapper.DropdownNames)
                {
                    listBox.Items.Add(item);
                }
                // This guard avoids setting SelectedIndex on an empty list, where index 0 would be
                // out of range.
                if (listBox.Items.Count > 0)
                {
                    listBox.SelectedIndex = wrapper.CurrentIndex;
                }
                // DropDownControl blocks until the list handler calls CloseDropDown or the
                // drop-down is dismissed.
                editorService.DropDownControl(listBox);
            }
            return value;
        }

        private void SelectedIndexChangedOfListBox(object sender, EventArgs e)
        {
            var listBox = sender as ListBox;
            if (listBox == null)
            {
                editorService.CloseDropDown();
            }
            else if (wrapper != null)
            {
                // Stores the picked position in the wrapper before closing, so its ToString then
                // returns the chosen name.
                wrapper.CurrentIndex = listBox.SelectedIndex;
                editorService.CloseDropDown();
            }
        }
    }

    /// <summary>
    /// 包装的绘制工具属性类
    /// </summary>
    public class DropdownPropertyWrapper
    {
        public List<string> DropdownNames { get; set; } = new List<string>();
        public int CurrentIndex { get; set; } = 0;

        public override string ToString()
        {
            // An empty name list shows as empty text. Otherwise CurrentIndex must lie inside
            // DropdownNames, or the indexer throws ArgumentOutOfRangeException.
            if (DropdownNames.Count == 0)
            {
                return string.Empty;
            }
            else
            {
                return DropdownNames[CurrentIndex];
            }
        }

        public bool IsEmpty()
        {
            // The wrapper counts as empty when it has no names at all or when the current name has
            // zero length.
            if (DropdownNames.Count == 0)
            {
                return true;
            }
            else
            {
                if (DropdownNames[CurrentIndex].Length == 0)
                {
                    return true;
                }
                return false;
            }
        }
    }
}

/*
 * Edits a cell's gradient color list as a user control. It holds its own copy of the items, paints
 * them as a gradient over its whole client area, and hands that copy back to the grid as the
 * formatted value. The grid sets the owning grid and the row index through the interface
 * properties, and the key filter decides which keys stay with the control.
 */
using EltaVik.SigmaDrawerUtil;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Security.Policy;

namespace EltaVik.SigmaDrawerStyle
{
    public class GradientColorCellEditingControl : UserControl, IDataGridViewEditingControl
    {

        private DataGridView? dataGridView;
        private int rowIndex;
        private bool valueChanged = false;
        /// <summary>
        /// The control's own copy of the items; when it is null or empty, OnPaint draws nothing
        /// beyond the base painting.
        /// </summary>
        private List<GradientColorItem>? colorData = null;
        public GradientColorCellEditingControl()
            : base()
        {
             
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (colorData == null || colorData.Count == 0)
            {
                return;
            }
            GradientPanel.PaintGradientValue(e.Graphics, ClientRectangle, colorData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }


        // Implements the IDataGridViewEditingControl.EditingControlDataGridView property.
        public DataGridView? EditingControlDataGridView
        {
            get => dataGridView;
            set => dataGridView = value;
        }
        public object? EditingControlFormattedValue
        {
            get
            {
                return colorData;
            }
            set
            {
                // Anything other than a List<GradientColorItem> clears the data, the same as null
                // does.
                var input = value as List<GradientColorItem>;
                if (input == null)
                {
                    colorData = null;
                }
                else
                {
                    // Items are copied through Clone into a new list, so adding or removing items
                    // here leaves the cell's list unchanged.
                    colorData = input.Select(item => item.Clone()).ToList();
                }
            }
        }
        public int EditingControlRowIndex
        {
            get => rowIndex;
            set => rowIndex = value;
        }
        public bool EditingControlValueChanged { get; set; }


        public Cursor EditingPanelCursor => Cursor;

        public bool RepositionEditingControlOnValueChange => false;


        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
        }

        /**
         * 这段代码的主要作用是在DataGridView中为颜色编辑控件设置输入键处理逻辑
           用户可以通过输入特定按键来操作颜色数据
         * 
         * EditingControlWantsInputKey 方法，这是一个专门为 颜色编辑控件 设计的特殊处理逻辑
         * 用于当用户在编辑 DataGridView 单元格时，传入按键事件进行分发
         * 
         * keyData 	        当前按下的键以及修饰键状态（如 Ctrl、Shift）
         * dataGridViewWantsInputKey 表格本身是否需要处理该键
         * 
         * Keys.PageUp/PageDown	翻页键
         * Keys.Home/End	行首或行尾跳转
         * Keys.Left/Right	左右方向键
         * Keys.Up/Down	    上下方向键
        */
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift, Ctrl and Alt, so Shift+Left is kept just like
            // Left.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
            }
            // Other keys stay with the control only when the grid does not want them; for example,
            // Tab with the grid wanting it returns false, and the grid moves on.
            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Returns the copied list itself, which is null when no list was set.
            return EditingControlFormattedValue!;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }



    }
}

/*
 * Edits a Color as R, G, B text beside a color swatch inside a grid cell. The text is the value:
 * each change recolors the swatch and marks the grid's current cell dirty, and reading the
 * formatted value parses the text back into a Color. Clicking the swatch opens a color dialog, and
 * its choice is written back through the same text path. The static GetRgbFromColor and
 * GetColorFromRGB convert between the two forms, and TextColorCell also uses them to paint.
 */
using EltaVik.SigmaDrawerUtil;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace EltaVik.SigmaDrawerStyle
{
    public class TextColorCellEditingControl : UserControl, IDataGridViewEditingControl
    {
        /// <summary>
        /// Exposed so TextColorCell can read the swatch and text box layout when painting.
        /// </summary>
        public Panel ColorPanel { get => colorPanel; set => colorPanel = value; }
        public TextBox ColorTextBox { get => colorTextBox; set => colorTextBox = value; }

        private DataGridView? dataGridView;
        private Panel colorPanel;
        private TextBox colorTextBox;
        private int rowIndex;
        private bool valueChanged = false;
        public TextColorCellEditingControl()
            : base()
        {
            this.MinimumSize = new Size(30, 14);

            colorPanel = new Panel();
            colorPanel.Width = 40;// 每列的颜色控件宽度为40
            colorPanel.Dock = DockStyle.Left;
            colorPanel.Click += ColorPanel_Click;

            colorTextBox = new TextBox();
            colorTextBox.Dock = DockStyle.Fill;
            colorTextBox.TextChanged += ColorTextBox_TextChanged;
            colorTextBox.Validating += ColorTextBox_Validating;

            // The fill text box is added before the left-docked panel; docking handles the
            // later-added panel first, so the panel takes its 40 pixels and the text box fills the
            // rest.
            this.Controls.Add(colorTextBox);
            this.Controls.Add(colorPanel);

            colorPanel.TabIndex = 0;
            colorTextBox.TabIndex = 1;
        }

        private void ColorTextBox_Validating(object? sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the text box until the text holds three valid components.
            var valid = IsTextValid();
            if (!valid)
            {
                e.Cancel = true;
            }
        }
        private bool IsTextValid()
        {
            string text = colorTextBox.Text;
            bool valid = true;
            //颜色
            Color rgbColor = Color.Black;
            // Only the first three comma-separated parts are checked; for example, 1,2,3,4 passes
            // and 1,2 fails.
            string[] arr = text.Split(',');
            if (arr.Length < 3)
            {
                return false;
            }
            int colorR = 0, colorG = 0, colorB = 0;
            // TryParse accepts spaces around each number, so the 12, 34, 56 form written by
            // GetRgbFromColor passes.
            if (int.TryParse(arr[0], out colorR) &&
                int.TryParse(arr[1], out colorG) &&
                int.TryParse(arr[2], out colorB))
            {

            }
            else
            {
                valid = false;
            }
            try
            {
                // FromArgb rejects components outside 0 to 255, so 300,0,0 is reported invalid
                // here, while GetColorFromRGB would turn it into black.
                rgbColor = Color.FromArgb(colorR, colorG, colorB);
            }
            catch
            {
                valid = false;
            }
            return valid;
        }
        private void ColorPanel_Click(object? sender, EventArgs e)
        {
            using FrmSigmaColor colorForm = new FrmSigmaColor();
            // Only an OK result changes the value; the setter writes new text, and its TextChanged
            // updates the swatch and marks the cell dirty.
            if (colorForm.ShowDialog() == DialogResult.OK)
            {
                EditingControlFormattedValue = colorForm.SelectedColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (colorTextBox != null)
                {
                    colorTextBox.TextChanged -= ColorTextBox_TextChanged;
                }
            }
            base.Dispose(disposing);
        }
        private void ColorTextBox_TextChanged(object? sender, EventArgs e)
        {
            // The swatch follows the text as it is typed.
            colorPanel.BackColor = GetColorFromRGB(colorTextBox.Text);
            // A control that is not attached to a grid, such as the temporary one TextColorCell
            // paints with, only updates its swatch.
            if (EditingControlDataGridView == null)
            {
                return;
            }
            valueChanged = true;
            // Marking the cell dirty lets the grid know that there is an edit to commit.
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            // Raises the user control's own TextChanged for any listeners on it.
            base.OnTextChanged(e);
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
                // The text is parsed on each read, so unreadable text yields black rather than an
                // error.
                return GetColorFromRGB(colorTextBox.Text);
            }
            set
            {
                // A Color is written in the R, G, B form; any other value becomes text through
                // Convert.ToString, and the swatch shows what that text parses to.
                if (value is Color)
                {
                    colorTextBox.Text = GetRgbFromColor((Color)value);
                    colorPanel.BackColor = (Color)value;
                }
                else
                {
                    colorTextBox.Text = Convert.ToString(value);
                    colorPanel.BackColor = GetColorFromRGB(colorTextBox.Text);
                }
            }
        }
        public int EditingControlRowIndex
        {
            get => rowIndex;
            set => rowIndex = value;
        }
        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }
        public Cursor EditingPanelCursor => Cursor;

        public bool RepositionEditingControlOnValueChange => false;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only the text box takes the cell's font and colors; the swatch keeps its own color.
            colorTextBox.Font = dataGridViewCellStyle.Font;
            colorTextBox.ForeColor = dataGridViewCellStyle.ForeColor;
            colorTextBox.BackColor = dataGridViewCellStyle.BackColor;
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
         * Keys.Delete	    删除内容键
         * Keys.Left/Right	左右方向键光标移动
         * Keys.Up/Down	    上下方向键
         * Keys.Home	    行首跳转
        */
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Modifiers are masked off, so Shift+Left counts as Left; Home, the arrow keys and
            // Delete always stay with the text box, while End and the page keys follow the grid's
            // wish.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Delete:
                    return true;
            }
            // Any other key goes to the control only if the grid does not want it.
            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public static string GetRgbFromColor(Color color)
        {
            // Alpha is dropped; Color.White gives 255, 255, 255.
            return $"{color.R}, {color.G}, {color.B}";
        }
        public static Color GetColorFromRGB(string rgb)
        {
            Color color = Color.Black;
            string[] arr = rgb.Split(',');
            // Fewer than three parts, for example 12,34, gives black.
            if (arr.Length < 3)
            {
                return color;
            }
            int colorR = 0, colorG = 0, colorB = 0;
            if (int.TryParse(arr[0], out colorR) &&
                int.TryParse(arr[1], out colorG) &&
                int.TryParse(arr[2], out colorB))
            {

            }
            else
            {
                return color;
            }
            try
            {
                // Each out-of-range component is set to 0 on its own, so 300, 128, 64 becomes (0,
                // 128, 64).
                if (colorR < 0 || colorR > 255)
                {
                    colorR = 0;
                }
                if (colorG < 0 || colorG > 255)
                {
                    colorG = 0;
                }
                if (colorB < 0 || colorB > 255)
                {
                    colorB = 0;
                }
                color = Color.FromArgb(colorR, colorG, colorB);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            return color;
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
        }
    }
}

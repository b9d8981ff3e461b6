using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// Cell that paints a colour swatch with its RGB text and edits through
    /// TextColorCellEditingControl.
    /// </summary>
    public class TextColorCell : DataGridViewCell
    {
        public TextColorCell() : base()
        {
        }

        public override void InitializeEditingControl(int rowIndex, object? initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            TextColorCellEditingControl ctl = (TextColorCellEditingControl)DataGridView!.EditingControl!;
            // Value is passed as is. The editor takes a Color directly and treats anything else as
            // RGB text.
            ctl.EditingControlFormattedValue = this.Value;
        }
        public override object? ParseFormattedValue(object? formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter? formattedValueTypeConverter, TypeConverter? valueTypeConverter)
        {
            // The Color returned by the editor is stored unchanged, with no conversion through the
            // formatted type.
            return formattedValue;
        }
        /// <summary>
        /// 根据所提供的单元格边界、单元格样式和其他信息，计算编辑控件在单元格内的位置和大小。
        /// </summary>
        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded,
           bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            // The base method does this; PositionEditingPanel is not implemented on Mono.
            base.PositionEditingControl(true, true, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded,
                singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object? value, object? formattedValue, string? errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (DataGridView == null) return;
            // Shifts the cell rectangle one pixel up and left, so the border overlaps the grid
            // lines.
            cellBounds.Offset(-1, -1);
            if (paintParts == DataGridViewPaintParts.Background || paintParts == DataGridViewPaintParts.All)
            {
                graphics.FillRectangle(new SolidBrush(cellStyle.BackColor), cellBounds);
            }
            if (paintParts == DataGridViewPaintParts.SelectionBackground || Selected)
            {
                graphics.FillRectangle(new SolidBrush(cellStyle.SelectionBackColor), cellBounds);
            }

            GraphicsContainer container = graphics.BeginContainer();
            graphics.SetClip(cellBounds);

            // A temporary editing control is created only to read its layout, so the painted
            // swatch and text line up with the live editor. The swatch is 40 wide on the left and
            // the text box fills the rest.
            TextColorCellEditingControl editControl = new TextColorCellEditingControl();

            editControl.SetBounds(cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height);
            // Inset by one pixel. For a cell at (10,10), the swatch fills (11,11) with width 39.
            Rectangle colorRect = new Rectangle(cellBounds.X + 1, cellBounds.Y + 1, editControl.ColorPanel.Width - 1, editControl.ColorPanel.Height - 1);
            // Paint casts value to Color, so the cell value must be a Color.
            Brush colorBrush = new SolidBrush((Color)value!);
            graphics.FillRectangle(colorBrush, colorRect);
            // Grows the rectangle by one pixel on each side and then moves it up and left, so the
            // outline surrounds the filled swatch. In the example it becomes (9,9) with width 41.
            colorRect.Inflate(1, 1);
            colorRect.Offset(-1, -1);
            graphics.DrawRectangle(new Pen(DataGridView.GridColor), colorRect);

            Rectangle textRect = new Rectangle(cellBounds.X + editControl.ColorTextBox.Location.X + 2, cellBounds.Y + editControl.ColorTextBox.Location.Y, editControl.ColorTextBox.Width, editControl.ColorTextBox.Height);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            // The text is vertically centred in the text box area, in the selection fore colour
            // when the cell is selected.
            graphics.DrawString(TextColorCellEditingControl.GetRgbFromColor((Color)value!),
                cellStyle.Font,
                new SolidBrush(Selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor),
                textRect,
                sf);
            graphics.EndContainer(container);

            if (paintParts == DataGridViewPaintParts.Border || paintParts == DataGridViewPaintParts.All)
            {
                graphics.DrawRectangle(new Pen(DataGridView.GridColor), cellBounds);
            }
        }

        public override Type EditType
        {
            get
            {
                return typeof(TextColorCellEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                return Color.White;
            }
        }
    }
}

/*
 * Shows a Color in a grid cell as a swatch beside its R, G, B text and edits it in a
 * TextColorCellEditingControl. Editing starts by passing the cell's Value to the control, and the
 * Color the control reports is stored as it is, because parsing returns it unchanged. Painting
 * lays out a temporary editing control at the cell's size and copies its swatch and text box
 * positions, so the painted cell lines up with the editor that replaces it. New rows start as
 * white.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace EltaVik.SigmaDrawerStyle
{
    public class TextColorCell : DataGridViewCell
    {
        public TextColorCell() : base()
        {
        }

        public override void InitializeEditingControl(int rowIndex, object? initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            TextColorCellEditingControl ctl = (TextColorCellEditingControl)DataGridView!.EditingControl!;
            // Any value is passed on, null included; the control's setter turns values that are
            // not a Color into text.
            ctl.EditingControlFormattedValue = this.Value;
        }
        public override object? ParseFormattedValue(object? formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter? formattedValueTypeConverter, TypeConverter? valueTypeConverter)
        {
            // The editor's formatted value is already a Color parsed from its text, so no
            // conversion is needed to reach ValueType.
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
            cellBounds.Offset(-1, -1);
            if ((paintParts & DataGridViewPaintParts.Background) != 0)
            {
                using var brush = new SolidBrush(cellStyle.BackColor);
                graphics.FillRectangle(brush, cellBounds);
            }
            // This fill comes after the plain background fill, so a selected cell ends up in the
            // selection color.
            if (paintParts == DataGridViewPaintParts.SelectionBackground || Selected)
            {
                using var brush = new SolidBrush(cellStyle.SelectionBackColor);
                graphics.FillRectangle(brush, cellBounds);
            }

            GraphicsContainer container = graphics.BeginContainer();
            graphics.SetClip(cellBounds);

            using TextColorCellEditingControl editControl = new TextColorCellEditingControl();

            // Sizing the temporary control to the cell lets its docked swatch and text box take
            // their positions for that size; only those positions are read.
            editControl.SetBounds(cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height);
            // The swatch sits one pixel inside the cell and is one pixel narrower than the
            // 40-pixel panel; for a cell at X 10 it starts at X 11 and is 39 wide.
            Rectangle colorRect = new Rectangle(cellBounds.X + 1, cellBounds.Y + 1, editControl.ColorPanel.Width - 1, editControl.ColorPanel.Height - 1);
            // A value that is no Color, null too, is read as RGB text, as the editor reads it.
            Color color = value is Color ? (Color)value : TextColorCellEditingControl.GetColorFromRGB(Convert.ToString(value));
            using Brush colorBrush = new SolidBrush(color);
            graphics.FillRectangle(colorBrush, colorRect);
            // Growing by one on each side and then moving up and left frames the swatch: X 11 with
            // width 39 becomes X 9 with width 41.
            colorRect.Inflate(1, 1);
            colorRect.Offset(-1, -1);
            using Pen gridPen = new Pen(DataGridView.GridColor);
            graphics.DrawRectangle(gridPen, colorRect);

            // The text starts two pixels right of the text box's left edge and is centred
            // vertically by the format below.
            Rectangle textRect = new Rectangle(cellBounds.X + editControl.ColorTextBox.Location.X + 2, cellBounds.Y + editControl.ColorTextBox.Location.Y, editControl.ColorTextBox.Width, editControl.ColorTextBox.Height);
            using StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            using Brush textBrush = new SolidBrush(Selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor);
            // The text is rebuilt from the color, so it shows the R, G, B form without alpha, for
            // example 255, 0, 0.
            graphics.DrawString(TextColorCellEditingControl.GetRgbFromColor(color),
                cellStyle.Font,
                textBrush,
                textRect,
                sf);
            graphics.EndContainer(container);

            if ((paintParts & DataGridViewPaintParts.Border) != 0)
            {
                // gridPen is still usable here because using declarations dispose only at the end
                // of the method.
                graphics.DrawRectangle(gridPen, cellBounds);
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
                return typeof(Color);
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

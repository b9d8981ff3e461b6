/*
 * Shows a list of gradient color items in a grid cell and edits it in a
 * GradientColorCellEditingControl. When editing starts, the cell hands its Value to that control,
 * which keeps its own copy of the items. Painting draws the formatted value as a gradient through
 * GradientPanel.PaintGradientValue, clipped to the cell and framed in the grid color. New rows
 * start with two white items at Z 0 and Z 100.
 */
using EltaVik.SigmaDrawerUtil;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;

namespace EltaVik.SigmaDrawerStyle
{
    public class GradientColorCell : DataGridViewCell
    {
        public GradientColorCell() : base()
        {
        }

        public override void InitializeEditingControl(int rowIndex, object? initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid creates the editing control from EditType before this runs, so the cast
            // relies on EditType naming GradientColorCellEditingControl.
            var ctl = (GradientColorCellEditingControl)DataGridView!.EditingControl!;
            // A null or DBNull value leaves the control's data as it was, so the control keeps
            // whatever list it last held.
            if (Value != null && Value != DBNull.Value)
            {
                ctl.EditingControlFormattedValue = Value;
            }
        }

        /// <summary>
        /// 根据所提供的单元格边界、单元格样式和其它信息，计算编辑控件在单元格内的位置和大小。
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
            // Every later drawing step uses these shifted bounds; a cell at (50, 20) is painted
            // from (49, 19).
            cellBounds.Offset(-1, -1);
            // The selection color is filled when the grid asks for exactly the selection
            // background part or when the cell is selected; no other background fill happens here.
            if (paintParts == DataGridViewPaintParts.SelectionBackground || Selected)
            {
                using var brush = new SolidBrush(cellStyle.SelectionBackColor);
                graphics.FillRectangle(brush, cellBounds);
            }

            // The container and clip keep the gradient inside the cell. EndContainer restores the
            // previous clip for the border painting.
            GraphicsContainer container = graphics.BeginContainer();
            graphics.SetClip(cellBounds);

            // The formatted value is cast without a check, so it has to be the
            // List<GradientColorItem> that ValueType names.
            GradientPanel.PaintGradientValue(graphics, cellBounds, (List<GradientColorItem>)formattedValue!);

            graphics.EndContainer(container);

            // Drawn only when the Border part is requested, in the grid's own line color.
            if ((paintParts & DataGridViewPaintParts.Border) != 0)
            {
                using var pen = new Pen(DataGridView.GridColor);
                graphics.DrawRectangle(pen, cellBounds);
            }
        }

        public override Type EditType
        {
            get
            {
                return typeof(GradientColorCellEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(List<GradientColorItem>);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                // A new list is built on every read, so no two new rows share item instances.
                List<GradientColorItem> result = new List<GradientColorItem>();
                GradientColorItem item1 = new GradientColorItem();
                item1.ColorValue = Color.White;
                item1.Z = 0;
                result.Add(item1);
                GradientColorItem item2 = new GradientColorItem();
                item2.ColorValue = Color.White;
                item2.Z = 100;
                result.Add(item2);
                return result;
            }
        }
    }
}

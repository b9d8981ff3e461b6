/*
 * Checks the two DataGridView column types both on screen and through their editing controls. The
 * gradient column paints its stops from left to right, and the colour column paints a swatch.
 * Typed and picked colours commit to the cell. The gradient editor works on copies, so an edit
 * reaches the cell while the caller's stops stay unchanged. A second test shows the colour editor
 * refusing text that is no colour.
 */
using System.Reflection;
using EltaVik.SigmaDrawerUtil;
using Xunit;

namespace EltaVik.SigmaDrawerStyle.Tests;

public class ColumnTests
{
    /// <summary>
    /// Reads one pixel of what is really on screen, so the form must be shown, painted and not
    /// covered by anything.
    /// </summary>
    static Color ScreenPixel(Control control, int x, int y)
    {
        using var bitmap = new Bitmap(1, 1);
        using (var graphics = Graphics.FromImage(bitmap))
            graphics.CopyFromScreen(control.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
        return bitmap.GetPixel(0, 0);
    }

    [Fact]
    public void ColumnsPaintTheirValuesAndCommitEdits()
    {
        using var form = new Form { ClientSize = new Size(400, 200) };
        var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
        grid.Columns.Add(new GradientColorColumn { Width = 200 });
        grid.Columns.Add(new TextColorColumn { Width = 150 });
        List<GradientColorItem> stops = [new() { Z = 0, ColorValue = Color.Red }, new() { Z = 100, ColorValue = Color.Blue }];
        grid.Rows.Add(stops, Color.FromArgb(0, 128, 0));
        grid.Rows[0].Height = 30;
        form.Controls.Add(grid);
        form.Show();
        // Pumps messages for about 200 ms (20 × 10 ms) so the form is shown and laid out before
        // Refresh paints what the screen reads check.
        for (int i = 0; i < 20; i++) { Dialogs.Pump(); Thread.Sleep(10); }
        form.Refresh();

        var gradient = grid.GetCellDisplayRectangle(0, 0, false);
        var swatch = grid.GetCellDisplayRectangle(1, 0, false);
        // Near its left edge the gradient is red, from the Z 0 stop. Near its right edge it is
        // blue, from the Z 100 stop. The swatch must match the cell's colour exactly.
        Assert.True(ScreenPixel(grid, gradient.X + 4, gradient.Y + 15).R > 200);
        Assert.True(ScreenPixel(grid, gradient.Right - 6, gradient.Y + 15).B > 200);
        Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), ScreenPixel(grid, swatch.X + 10, swatch.Y + 15).ToArgb());
        using (var bitmap = new Bitmap(swatch.Width, swatch.Height))
        using (var graphics = Graphics.FromImage(bitmap))
        {
            // A cell whose value was never set paints as the editor reads it: black.
            var cell = grid.Rows[0].Cells[1];
            var bounds = new Rectangle(0, 0, swatch.Width, swatch.Height);
            // Paint is protected, so it is invoked by reflection with null values to draw the cell
            // into an off-screen bitmap.
            typeof(DataGridViewCell).GetMethod("Paint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cell,
                [graphics, bounds, bounds, 0, DataGridViewElementStates.None, null, null, "", cell.InheritedStyle, new DataGridViewAdvancedBorderStyle(), DataGridViewPaintParts.All]);
            Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(10, 15).ToArgb());
        }

        // Text with spaces after the commas still parses into the colour stored on EndEdit.
        grid.CurrentCell = grid.Rows[0].Cells[1];
        grid.BeginEdit(true);
        ((TextColorCellEditingControl)grid.EditingControl).ColorTextBox.Text = "10, 20, 30";
        grid.EndEdit();
        Assert.Equal(Color.FromArgb(10, 20, 30), grid.Rows[0].Cells[1].Value);

        grid.BeginEdit(true);
        var editor = (TextColorCellEditingControl)grid.EditingControl;
        // The panel is clicked through the protected OnClick, after Dialogs.Pick has set up the
        // picker's answer. The picked colour must reach the cell.
        Dialogs.Pick(Color.FromArgb(200, 100, 0));
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor.ColorPanel, [EventArgs.Empty]);
        Dialogs.Check();
        grid.EndEdit();
        Assert.Equal(Color.FromArgb(200, 100, 0), grid.Rows[0].Cells[1].Value);

        grid.CurrentCell = grid.Rows[0].Cells[0];
        grid.BeginEdit(true);
        var gradientEditor = (GradientColorCellEditingControl)grid.EditingControl;
        using (var bitmap = new Bitmap(gradientEditor.Width, gradientEditor.Height))
        using (var graphics = Graphics.FromImage(bitmap))
        {
            // A repaint of the right half alone still spreads the stops over the whole control.
            var half = new Rectangle(bitmap.Width / 2, 0, bitmap.Width - bitmap.Width / 2, bitmap.Height);
            typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(gradientEditor, [new PaintEventArgs(graphics, half)]);
            // Halfway between red (R 255) and blue (R 0) the red channel is near 128. The check
            // allows 100 to 160.
            Assert.InRange(bitmap.GetPixel(half.X + 1, half.Height / 2).R, 100, 160);
        }
        // The editor's value is a copy of the stops. Setting its first stop to yellow and marking
        // the cell dirty commits yellow, while the caller's list stays red.
        var edited = (List<GradientColorItem>)gradientEditor.EditingControlFormattedValue;
        Assert.NotSame(stops[0], edited[0]);
        edited[0].ColorValue = Color.Yellow;
        grid.NotifyCurrentCellDirty(true);
        grid.EndEdit();
        Assert.Equal(Color.Yellow.ToArgb(), ((List<GradientColorItem>)grid.Rows[0].Cells[0].Value)[0].ColorValue.ToArgb());
        Assert.Equal(Color.Red.ToArgb(), stops[0].ColorValue.ToArgb());
    }

    [Fact]
    public void TheColourEditorRefusesTextThatIsNoColour()
    {
        // A channel of 300 is not accepted, so the value reads as black. The private Validating
        // handler, called directly with no sender, sets Cancel.
        var editor = new TextColorCellEditingControl();
        editor.EditingControlFormattedValue = "300, 0, 0";
        Assert.Equal(Color.FromArgb(0, 0, 0), editor.EditingControlFormattedValue);
        var cancel = new System.ComponentModel.CancelEventArgs();
        typeof(TextColorCellEditingControl).GetMethod("ColorTextBox_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, [null, cancel]);
        Assert.True(cancel.Cancel);
        // The column takes only its own cell type as a template. A plain text cell throws
        // InvalidCastException.
        Assert.Throws<InvalidCastException>(() => new TextColorColumn().CellTemplate = new DataGridViewTextBoxCell());
    }
}

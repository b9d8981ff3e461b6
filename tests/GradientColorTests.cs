/*
 * Drives the FrmGradientColor stop editor through its toolbar buttons, stop table, ruler panel and
 * calculate dialog, and reads the stops back from the table's BindingList. Mouse calls the ruler's
 * non-public handlers by reflection with synthetic events. Select makes one row both current and
 * the only selected row, as a click would. The tests cover insertion by interpolation, reversal,
 * smooth and step flags, and deletion down to a two-stop minimum. They also cover rescaling onto
 * ZMin to ZMax, ruler painting, and check box states that outlive a form through
 * DrawerGlobalConfig.
 */
using System.Reflection;
using EltaVik.SigmaDrawerUtil;
using Xunit;
using static EltaVik.SigmaDrawerStyle.Tests.Editor;

namespace EltaVik.SigmaDrawerStyle.Tests;

public class GradientColorTests
{
    /// <summary>
    /// C defaults to 1. In the painting test a stop with C 0 is painted flat up to the next stop
    /// instead of blended.
    /// </summary>
    static GradientColorItem Stop(double z, Color color, int c = 1) => new() { Z = z, ColorValue = color, C = c };

    /// <summary>
    /// Setting the current cell and the selection together means code that reads either one sees
    /// the same row.
    /// </summary>
    static void Select(FrmGradientColor form, string grid, int row)
    {
        var view = Part<DataGridView>(form, grid);
        view.CurrentCell = view.Rows[row].Cells[0];
        view.ClearSelection();
        view.Rows[row].Selected = true;
    }

    /// <summary>
    /// Invokes the named non-public handler on the control itself with a MouseEventArgs carrying
    /// the given button, click count and position.
    /// </summary>
    static void Mouse(Control control, string handler, MouseButtons button, int x, int y, int clicks = 1) =>
        control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, [new MouseEventArgs(button, clicks, x, y, 0)]);

    [Fact]
    public void TheStopTableEditsTheStopsThatOkReturns()
    {
        using var form = Open(Stop(0, Color.Red), Stop(100, Color.Blue));

        // Inserting with the second stop selected adds a stop midway at Z 50. Its colour is the
        // mean of red and blue, where 127.5 becomes 128.
        Select(form, "dgvColors", 1);
        Click(form, "tsbtnInsert");
        Assert.Equal([0d, 50d, 100d], Stops(form).Select(s => s.Z));
        Assert.Equal(Color.FromArgb(128, 0, 128), Stops(form)[1].ColorValue);

        Click(form, "tsbtnReverseColor");
        Assert.Equal([Color.Blue.ToArgb(), Color.FromArgb(128, 0, 128).ToArgb(), Color.Red.ToArgb()], Stops(form).Select(s => s.ColorValue.ToArgb()));

        // The gradient button sets C to 0 on every stop, and the smooth button in the next test
        // sets it back to 1.
        Click(form, "tsbtnColorGradient");
        Assert.All(Stops(form), s => Assert.Equal(0, s.C));

        Select(form, "dgvColors", 1);
        // The message box answer is queued only after the first delete, so that delete must open
        // no box. The second delete would leave fewer than two stops and is refused with the
        // message.
        Click(form, "tsbtnDelete");
        var said = new List<string>();
        Dialogs.MessageBox(DialogResult.OK, said);
        Click(form, "tsbtnDelete");
        Assert.Equal([0d, 100d], Stops(form).Select(s => s.Z));
        Assert.Contains("最少要有两个颜色", said.Single());

        Click(form, "btnOk");
        Assert.Equal(DialogResult.OK, form.DialogResult);
        // After OK, EffectColors holds the stops as edited here: reversed, then cut to two.
        Assert.Equal([Color.Blue.ToArgb(), Color.Red.ToArgb()], form.EffectColors.Select(s => s.ColorValue.ToArgb()));
    }

    [Fact]
    public void AddClearAndAllSmooth()
    {
        using var form = Open(Stop(0, Color.Red, 0), Stop(100, Color.Blue, 0));
        Click(form, "tsbtnColorSmooth");
        Assert.All(Stops(form), s => Assert.Equal(1, s.C));
        // Add appends a third stop, and Clear leaves the table empty without the two-stop minimum
        // that Delete enforces.
        Click(form, "tsbtnAdd");
        Assert.Equal(3, Stops(form).Count);
        Click(form, "tsbtnClear");
        Assert.Empty(Stops(form));
        Click(form, "btnCancel");
    }

    [Fact]
    public void EditingZOrColourInTheTableAutoApplies()
    {
        using var form = Open(Stop(0, Color.Red), Stop(100, Color.Blue));
        // With auto apply on, each committed table edit sends the stops to DrawerUpdateEvent.
        Part<CheckBox>(form, "ckAutoApply").Checked = true;
        GradientColors sent = null;
        form.DrawerUpdateEvent = colors => sent = colors;
        var view = Part<DataGridView>(form, "dgvColors");

        view.CurrentCell = view.Rows[1].Cells["ColumnZ"];
        view.BeginEdit(true);
        view.EditingControl.Text = "80";
        view.EndEdit();
        // Pumping lets queued messages run, and the Z edit must have reached both the table's stop
        // and the sent list.
        Dialogs.Pump();
        Assert.Equal(80, Stops(form)[1].Z);
        Assert.Equal([0d, 80d], sent.Select(s => s.Z));

        view.CurrentCell = view.Rows[0].Cells["columnColor"];
        view.BeginEdit(true);
        ((TextColorCellEditingControl)view.EditingControl).ColorTextBox.Text = "0, 255, 0";
        view.EndEdit();
        Assert.Equal(Color.FromArgb(0, 255, 0), Stops(form)[0].ColorValue);
        Assert.Equal(Color.FromArgb(0, 255, 0), sent[0].ColorValue);
        // The sent list holds copies, not the table's stops, and carries the form's ZMin and ZMax.
        Assert.NotSame(Stops(form)[0], sent[0]);
        Assert.Equal((0d, 100d), (sent.ZMin, sent.ZMax));
        Click(form, "btnCancel");
    }

    [Fact]
    public void TheRulerInsertsMovesAndRecoloursStops()
    {
        using var form = Open(Stop(0, Color.FromArgb(255, 0, 0)), Stop(100, Color.FromArgb(0, 0, 255)));
        var ruler = Part<GradientPanel>(form, "pnlHandler");
        // Assumed ruler geometry: the bar starts 4 pixels in, is 8 narrower than the panel, is 10
        // high and centred vertically, and markers are hit 3 pixels above the bottom.
        var barLeft = 4;
        var barWidth = ruler.ClientSize.Width - 8;
        var barY = (ruler.ClientSize.Height - 10) / 2;
        var markerY = ruler.ClientSize.Height - 3;

        // A click a quarter along the bar inserts a stop at Z 25. Its red, three quarters of 255,
        // is 191.25, allowing a little rounding.
        var x = barLeft + (barWidth - 1) / 4;
        Mouse(ruler, "OnMouseDown", MouseButtons.Left, x, barY);
        Mouse(ruler, "OnMouseUp", MouseButtons.Left, x, barY);
        Mouse(ruler, "OnMouseClick", MouseButtons.Left, x, barY);
        Assert.Equal(3, Stops(form).Count);
        Assert.Equal(25, Stops(form)[1].Z, 0);
        Assert.InRange(Stops(form)[1].R, 189, 193);

        // The marker's x is derived from its Z. Dragging it to the bar's middle moves that stop to
        // Z 50 without adding one.
        var markerX = barLeft + (int)Math.Round(Stops(form)[1].Z / 100 * (barWidth - 1));
        Mouse(ruler, "OnMouseDown", MouseButtons.Left, markerX, markerY);
        Mouse(ruler, "OnMouseMove", MouseButtons.Left, barLeft + (barWidth - 1) / 2, markerY);
        Mouse(ruler, "OnMouseUp", MouseButtons.Left, barLeft + (barWidth - 1) / 2, markerY);
        Mouse(ruler, "OnMouseClick", MouseButtons.Left, barLeft + (barWidth - 1) / 2, markerY);
        Assert.Equal(3, Stops(form).Count);
        Assert.Equal(50, Stops(form)[1].Z, 0);

        Dialogs.Pick(Color.FromArgb(0, 200, 0));
        // A double click on the last marker opens the colour dialog, which is answered in advance,
        // and recolours that stop.
        Mouse(ruler, "OnMouseDoubleClick", MouseButtons.Left, barLeft + barWidth - 1, markerY, 2);
        Dialogs.Check();
        Assert.Equal(Color.FromArgb(0, 200, 0), Stops(form)[2].ColorValue);
        Click(form, "btnCancel");
    }

    [Fact]
    public void TheRulerPaintsSmoothStopsBlendedAndStepStopsFlat()
    {
        using var bitmap = new Bitmap(101, 1);
        using (var graphics = Graphics.FromImage(bitmap))
            GradientPanel.PaintGradientValue(graphics, new Rectangle(0, 0, 101, 1), [Stop(0, Color.FromArgb(200, 0, 0)), Stop(50, Color.FromArgb(0, 0, 200), 0), Stop(100, Color.White)]);
        Assert.Equal(Color.FromArgb(100, 0, 100).ToArgb(), bitmap.GetPixel(25, 0).ToArgb());
        Assert.Equal(Color.FromArgb(0, 0, 200).ToArgb(), bitmap.GetPixel(75, 0).ToArgb());
        Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(100, 0).ToArgb());
    }

    [Fact]
    public void AutoCalculateSamplesTheStopsByCountOrStep()
    {
        // The dialog is offered the form's 0 to 100 range, not the stops' 0 to 1000. Mode 0 with 5
        // places five evenly spaced stops over 0 to 200, each coloured by its relative position,
        // so Z 100 gets the midpoint (100,50,0).
        using var form = Open(Stop(0, Color.FromArgb(0, 0, 0)), Stop(1000, Color.FromArgb(200, 100, 0)));
        Dialogs.Answer<FrmGradientColorCalculate>(dialog =>
        {
            Assert.Equal((0d, 100d), (dialog.ZMin, dialog.ZMax));
            dialog.ZMax = 200;
            dialog.CalculateMode = 0;
            dialog.StepValue = 5;
            ((Button)dialog.AcceptButton).PerformClick();
        });
        Click(form, "tsbtntGenerateColor");
        Assert.Equal([0d, 50d, 100d, 150d, 200d], Stops(form).Select(s => s.Z));
        Assert.Equal(Color.FromArgb(100, 50, 0), Stops(form)[2].ColorValue);

        Dialogs.Answer<FrmGradientColorCalculate>(dialog =>
        {
            dialog.CalculateMode = 1;
            dialog.StepValue = 40;
            ((Button)dialog.AcceptButton).PerformClick();
        });
        Click(form, "tsbtntGenerateColor");
        // Mode 1 steps by 40 from 0 and still ends with a stop at ZMax 100.
        Assert.Equal([0d, 40d, 80d, 100d], Stops(form).Select(s => s.Z));
        Click(form, "btnCancel");
    }

    [Fact]
    public void GenerateZRescalesTheStopsOntoTheRange()
    {
        using var form = Open(Stop(0, Color.Red), Stop(50, Color.Green), Stop(200, Color.Blue));
        form.ZMin = 10;
        form.ZMax = 30;
        Click(form, "tsbtnGenerateZ");
        // Rescaling maps 0 to 200 linearly onto 10 to 30, and Z 50, a quarter of the way, becomes
        // 15.
        Assert.Equal([10d, 15d, 30d], Stops(form).Select(s => s.Z));
        Click(form, "btnCancel");
    }

    [Fact]
    public void TheCheckBoxesAreRememberedAndAutoApplySendsCopies()
    {
        using (var form = Open(Stop(0, Color.Red), Stop(100, Color.Blue)))
        {
            Part<CheckBox>(form, "ckAutoApply").Checked = true;
            Part<CheckBox>(form, "ckLoopColor").Checked = true;
            GradientColors sent = null;
            form.DrawerUpdateEvent = colors => sent = colors;
            Click(form, "tsbtnReverseColor");
            Assert.Equal([Color.Blue.ToArgb(), Color.Red.ToArgb()], sent.Select(s => s.ColorValue.ToArgb()));
            Click(form, "btnCancel");
        }
        using (var form = Open(Stop(0, Color.Red), Stop(100, Color.Blue)))
        {
            // Both boxes are checked on the new form, so their states outlived the first form.
            // Clearing them again leaves the global config with auto apply off for later tests.
            Assert.True(Part<CheckBox>(form, "ckAutoApply").Checked);
            Assert.True(Part<CheckBox>(form, "ckLoopColor").Checked);
            Part<CheckBox>(form, "ckAutoApply").Checked = false;
            Part<CheckBox>(form, "ckLoopColor").Checked = false;
            Click(form, "btnCancel");
        }
        Assert.False(DrawerGlobalConfig.Instance.MeshColorEditNode.AutoApplyEnable);
    }
}

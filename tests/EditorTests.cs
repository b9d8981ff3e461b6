/*
 * Opens each custom UITypeEditor through the Grid helper or directly, answers the dialog it shows
 * through the Dialogs helper, and checks the value the editor gives back. It also checks what
 * PaintValue draws for a swatch. Files written into a per-instance temporary folder supply the
 * symbol list and the file pickers, and Dispose deletes that folder.
 */
using System.Drawing.Design;
using EltaVik.SigmaDrawerStyle.Converter;
using EltaVik.SigmaDrawerUtil;
using EltaVikDrawLib;
using Xunit;
using static EltaVik.SigmaDrawerStyle.Tests.Editor;

namespace EltaVik.SigmaDrawerStyle.Tests;

public class EditorTests : IDisposable
{
    /// <summary>
    /// The folder is named by a new GUID for each test instance, so symbol files from different
    /// tests never mix.
    /// </summary>
    readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

    public void Dispose() => Directory.Delete(folder, true);

    /// <summary>
    /// Finds a button by its caption anywhere in the nested controls of the form.
    /// </summary>
    static void Press(Form form, string text) => Dialogs.Controls(form).OfType<Button>().First(b => b.Text == text).PerformClick();

    [Fact]
    public void EditorsOpenTheirDialogsAndGiveBackTheChoice()
    {
        var style = new DrawerPointStyle();
        // The answer is queued before the editor opens, because the editor's modal dialog blocks
        // until the timer answers it. The picked green reads back as 0x00FF00.
        Dialogs.Pick(Color.FromArgb(0, 255, 0));
        Grid.Edit(style, "ForeColor");
        Assert.Equal(0x00FF00, style.Text.FrColor);

        var effect = new CurveEffect();
        var before = effect.EffectColor.Select(s => s.ColorValue.ToArgb()).ToList();
        // Reversing in the gradient dialog and pressing OK must return the stops in reverse order;
        // SfMeshColor's Items row uses the same editor.
        Dialogs.Answer<FrmGradientColor>(form =>
        {
            Part<ToolStripButton>(form, "tsbtnReverseColor").PerformClick();
            Part<Button>(form, "btnOk").PerformClick();
        });
        Grid.Edit(effect, "EffectColor");
        before.Reverse();
        Assert.Equal(before, effect.EffectColor.Select(s => s.ColorValue.ToArgb()));
        Assert.IsType<PropertyEditorGradientColor>(Grid.Row(new SfMeshColor(), "Items").GetEditor(typeof(UITypeEditor)));

        // The symbol dialog lists the .sym files of the Geo folder by name without extension, in
        // the order asserted.
        File.WriteAllText(Path.Combine(folder, "三角.sym"), "");
        File.WriteAllText(Path.Combine(folder, "圆.sym"), "");
        style.Geo = new EltaVikXY(folder);
        Dialogs.Answer(form => form.Text == "选择符号", form =>
        {
            var list = Dialogs.Controls(form).OfType<ListBox>().Single();
            Assert.Equal(["三角", "圆"], list.Items.Cast<string>());
            list.SelectedItem = "圆";
            Press(form, "确定");
        });
        Grid.Edit(style, "SymbolEditor", new EditorService());
        Assert.Equal("圆", style.Symbol.Name);
        using var bitmap = new Bitmap(40, 20);
        using (var graphics = Graphics.FromImage(bitmap))
        {
            graphics.Clear(Color.White);
            // The expected pixels are black at (10,5) and white at (5,5), so part of the 40 by 20
            // rectangle stays unpainted.
            new PropertyEditorSymbol().PaintValue(new PaintValueEventArgs(null, style.SymbolEditor, graphics, new Rectangle(0, 0, 40, 20)));
        }
        Assert.Equal((Color.Black.ToArgb(), Color.White.ToArgb()), (bitmap.GetPixel(10, 5).ToArgb(), bitmap.GetPixel(5, 5).ToArgb()));

        var generation = new ContourGenerationProperty();
        generation.LayerNames.DropdownNames.AddRange(["L1", "L2", "L3"]);
        // The answer only selects index 2 and presses nothing, so the selection itself must close
        // the drop-down form and return "L3".
        Dialogs.Answer(form => form.Text == "DropDown", form => Dialogs.Controls(form).OfType<ListBox>().Single().SelectedIndex = 2);
        Grid.Edit(generation, "LayerNames", new EditorService());
        Assert.Equal("L3", Grid.Text(generation, "LayerNames"));

        var fault = Path.Combine(folder, "fault.txt");
        File.WriteAllText(fault, "");
        var faultRow = new RowContext(generation, Grid.Row(generation, "FaultFile"));
        // With a row context the file editor reports a drop-down style and returns the path typed
        // into the file dialog. With null context and provider it returns the old value unchanged.
        Assert.Equal(UITypeEditorEditStyle.DropDown, new UIFilenameEditor().GetEditStyle(faultRow));
        Dialogs.File(fault);
        Assert.Equal(fault, new UIFilenameEditor().EditValue(faultRow, new EditorService(), ""));
        Dialogs.Check();
        Assert.Equal("old.txt", new UIFilenameEditor().EditValue(null, null, "old.txt"));

        Dialogs.File(fault);
        // The gridding source editor opens the file dialog and returns its path even with null
        // context and provider.
        Assert.Equal(fault, new PropertyEditorGriddingSource().EditValue(null, null, "old.xyz"));
        Dialogs.Check();

        var wellFont = new WellFontEx { FontName = "DejaVu Sans", Height = 28, Weight = 800, FontColor = Color.Red, Text = "井1" };
        // Pressing OK must return every given field of the font unchanged.
        Dialogs.Answer(form => true, form => Press(form, "OK"));
        var chosen = (WellFontEx)new PropertyEditorWellFontEx().EditValue(null, new EditorService(), wellFont);
        Dialogs.Check();
        Assert.Equal(("DejaVu Sans", 800, "井1", Color.Red.ToArgb()), (chosen.FontName, chosen.Weight, chosen.Text, chosen.FontColor.ToArgb()));
    }

    [Fact]
    public void ACancelledEditorKeepsTheValueAndSwatchesShowTheColour()
    {
        var part = new CurveName();
        // Cancelling the colour dialog leaves ColorRef at 0.
        Dialogs.Answer<FrmSigmaColor>(form => ((Button)form.CancelButton).PerformClick());
        Grid.Edit(part, "TextColor");
        Assert.Equal(0, part.Base.ColorRef);

        using var bitmap = new Bitmap(20, 10);
        using (var graphics = Graphics.FromImage(bitmap))
        {
            // Each swatch fills its rectangle with the value's colour, so the centre pixel of each
            // half reads that colour.
            new PropertyEditorWellFontEx().PaintValue(new PaintValueEventArgs(null, new WellFontEx { FontColor = Color.FromArgb(9, 8, 7) }, graphics, new Rectangle(0, 0, 10, 10)));
            new PropertyEditorColor().PaintValue(new PaintValueEventArgs(null, Color.FromArgb(1, 2, 3), graphics, new Rectangle(10, 0, 10, 10)));
        }
        Assert.Equal((Color.FromArgb(9, 8, 7).ToArgb(), Color.FromArgb(1, 2, 3).ToArgb()), (bitmap.GetPixel(5, 5).ToArgb(), bitmap.GetPixel(15, 5).ToArgb()));
    }
}

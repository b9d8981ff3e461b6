/*
 * Exercises FrmGradientColor's template grid and its colour files through the form's named
 * controls. The tests add, deduplicate, save, apply, delete, import and export templates, check
 * that templates persist on close, and load and save .cf and .col stop files. Each test works in
 * its own temporary folder, which Dispose removes along with the shared template file.
 */
using System.ComponentModel;
using System.Text;
using EltaVik.SigmaDrawerUtil;
using Xunit;
using static EltaVik.SigmaDrawerStyle.Tests.Editor;

namespace EltaVik.SigmaDrawerStyle.Tests;

public class ColorTemplateTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own folder and files
    /// written there cannot clash.
    /// </summary>
    readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

    public void Dispose()
    {
        Directory.Delete(folder, true);
        // The template file is shared by all tests, so it is deleted after each one.
        File.Delete(GradientColorManager.TemplateFile);
    }

    /// <summary>
    /// This is an expression-bodied property, so every read gives a new stop. No test can change a
    /// stop that another test uses.
    /// </summary>
    static GradientColorItem Red => new() { Z = 0, R = 255 };

    static GradientColorItem Blue => new() { Z = 100, B = 255 };

    /// <summary>
    /// Reads the template list straight from the grid's data source. The cast fails if the grid is
    /// bound to anything but a BindingList of templates.
    /// </summary>
    static BindingList<GradientColorTemplate> Templates(FrmGradientColor form) => (BindingList<GradientColorTemplate>)Part<DataGridView>(form, "dgvTemplates").DataSource;

    /// <summary>
    /// EndEdit commits any pending cell edit. ClearSelection then leaves the given row as the only
    /// selected one, so the next button acts on exactly that template.
    /// </summary>
    static void SelectTemplate(FrmGradientColor form, int row)
    {
        var view = Part<DataGridView>(form, "dgvTemplates");
        view.EndEdit();
        view.ClearSelection();
        view.Rows[row].Selected = true;
    }

    [Fact]
    public void TemplatesAreAddedAppliedDeletedAndSavedOnClose()
    {
        var form = Open(Red, Blue);
        var start = Templates(form).Count;
        Assert.Equal(GradientColorManager.GradientColorTemplates.Select(t => t.Name), Templates(form).Select(t => t.Name));

        // Two templates are added, the same count that CreateDefaultTemplate yields. The dedupe
        // button must then leave every name unique.
        Click(form, "tsbtnAddDefaultTemplate");
        Assert.Equal(start + 2, Templates(form).Count);
        Click(form, "DeduplicateButton");
        Assert.Equal(Templates(form).Select(t => t.Name).Distinct(), Templates(form).Select(t => t.Name));

        // The current stops are saved as a new last template with the asserted name prefix. It
        // holds copies of the stops, not the same objects: R 255 first, then R 0.
        Click(form, "btnMoveLeft");
        var saved = Templates(form).Last();
        Assert.StartsWith("模版", saved.Name);
        Assert.Equal([255, 0], saved.Items.Select(s => s.R));
        Assert.NotSame(Stops(form)[0], saved.Items[0]);

        // The template's second stop is moved to Z 50. btnMoveRightZ applies the template with its
        // own Z values, giving stops at 0 and 50.
        saved.Items[1].Z = 50;
        SelectTemplate(form, Templates(form).Count - 1);
        Click(form, "btnMoveRightZ");
        Assert.Equal([0d, 50d], Stops(form).Select(s => s.Z));
        // btnMoveRight instead spreads the template over the typed range, so Z 0 and 50 become 10
        // and 20. The template itself still holds 50, which shows that applying copies the
        // template.
        Part<ToolStripTextBox>(form, "tstbZMin").Text = "10";
        Part<ToolStripTextBox>(form, "tstbZMax").Text = "20";
        Click(form, "btnMoveRight");
        Assert.Equal([10d, 20d], Stops(form).Select(s => s.Z));
        Assert.Equal(50, saved.Items[1].Z);

        // Deleting row 0 moves the former second template, the same object, into first place.
        SelectTemplate(form, 0);
        var second = Templates(form)[1];
        Click(form, "tsbtnDeleteTemplate");
        Assert.Same(second, Templates(form)[0]);

        var names = Templates(form).Select(t => t.Name).ToList();
        // Yes is set up as the answer for the prompt shown on close. Afterwards the names must
        // match both the template file on disk and the manager's in-memory list.
        Dialogs.MessageBox(DialogResult.Yes);
        form.Close();
        Dialogs.Check();
        Assert.Equal(names, GradientColorManager.LoadTemplate(GradientColorManager.TemplateFile).Select(t => t.Name));
        Assert.Equal(names, GradientColorManager.GradientColorTemplates.Select(t => t.Name));
        form.Dispose();
    }

    [Fact]
    public void TemplatesImportAndExport()
    {
        using var form = Open(Red, Blue);
        var start = Templates(form).Count;
        // SaveTemplate writes an XML file holding one template. The import button adds that
        // template right after the starting ones.
        var kep = Path.Combine(folder, "in.xml");
        GradientColorManager.SaveTemplate(kep, [new GradientColorTemplate { Name = "甲", Items = [new() { Z = 1, G = 9 }] }]);
        Dialogs.File(kep, 1);
        Click(form, "ImportColorTemplateButton");
        Assert.Equal(("甲", 9), (Templates(form)[start].Name, Templates(form)[start].Items[0].G));

        var colx = Path.Combine(folder, "in.colx");
        // A GB2312 colx file holds two ColorMap elements with no common root. Both are imported in
        // file order, and the second keeps Scale 2 and its stop's C of 0.
        File.WriteAllText(colx, """
            <?xml version="1.0" encoding="GB2312"?>
            <ColorMap Name="乙" Scale="1" Rotate="0" Offset="0"><Item Z="0" R="1" G="2" B="3" T="255" C="1"/><AlphaItem P="0" A="1"/></ColorMap>
            <ColorMap Name="丙" Scale="2" Rotate="0" Offset="0"><Item Z="5" R="4" G="5" B="6" T="255" C="0"/></ColorMap>
            """, Encoding.GetEncoding("GB2312"));
        Dialogs.File(colx, 2);
        Click(form, "ImportColorTemplateButton");
        Assert.Equal(["乙", "丙"], Templates(form).Skip(start + 1).Select(t => t.Name));
        Assert.Equal((2d, 0), (Templates(form)[start + 2].Scale, Templates(form)[start + 2].Items[0].C));

        var exported = Path.Combine(folder, "out.xml");
        Dialogs.File(exported);
        Click(form, "ExportColorTemplateButton");
        Assert.Equal(Templates(form).Select(t => t.Name), GradientColorManager.LoadTemplate(exported).Select(t => t.Name));
        // Removed from the highest index down, so start + 1 and start still point at the intended
        // templates after each removal.
        Templates(form).RemoveAt(start + 2);
        Templates(form).RemoveAt(start + 1);
        Templates(form).RemoveAt(start);
    }

    [Fact]
    public void DefaultTemplatesAndTheirRanges()
    {
        // There are two default templates, of 256 and 4 stops. Each spans Z 0 to 100, both in its
        // range and in its end stops. A new CurveEffect starts with the colours of
        // DefaultColorTemplate.
        var defaults = GradientColorManager.CreateDefaultTemplate();
        Assert.Equal([256, 4], defaults.Select(t => t.Items.Count));
        Assert.All(defaults, t => Assert.Equal((0d, 100d, 0d, 100d), (t.ZMin, t.ZMax, t.Items[0].Z, t.Items.Last().Z)));
        var effect = new CurveEffect();
        Assert.Equal(GradientColorManager.DefaultColorTemplate.Items.Select(s => s.ColorValue), effect.EffectColor.Select(s => s.ColorValue));
    }

    [Fact]
    public void ColourFilesLoadAndSave()
    {
        using var form = Open(Red, Blue);
        var cf = Path.Combine(folder, "mesh.cf");
        // The stops are saved to a .cf file and then cleared. Loading the file brings back both
        // stops with their Z, R and B.
        Dialogs.File(cf);
        Click(form, "tsbtnSaveColors");
        Stops(form).Clear();
        Dialogs.File(cf, 1);
        Click(form, "tsbtnLoadColors");
        Assert.Equal([(0d, 255, 0), (100d, 0, 255)], Stops(form).Select(s => (s.Z, s.R, s.B)));

        var xmlCol = Path.Combine(folder, "xml.col");
        // An XML .col file keeps Z, the colour channels, T and C for each item.
        File.WriteAllText(xmlCol, """<ColorList><Item Z="0.5" R="1" G="2" B="3" T="200" C="0"/><Item Z="9" R="4" G="5" B="6" T="255" C="1"/></ColorList>""");
        Dialogs.File(xmlCol, 2);
        Click(form, "tsbtnLoadColors");
        Assert.Equal([(0.5, 1, 200, 0), (9d, 4, 255, 1)], Stops(form).Select(s => (s.Z, s.R, s.T, s.C)));

        var textCol = Path.Combine(folder, "text.col");
        // Each text line holds five numbers, with an optional sixth giving T. A line that is not
        // numbers and a line with a channel of 300 are skipped. Without a sixth number, T is 255.
        File.WriteAllText(textCol, "0 10 20 30 1\nnot a stop\n5 300 0 0 1\n7 40 50 60 0 128\n");
        Dialogs.File(textCol, 2);
        Click(form, "tsbtnLoadColors");
        Assert.Equal([(0d, 10, 255), (7d, 40, 128)], Stops(form).Select(s => (s.Z, s.R, s.T)));
    }
}

/*
 * Checks the remaining property sheets: the scale bar, the grids, symbol saving, import, contour
 * and surface smoothing. Each sheet reports changes to a caller interface, and Calls implements
 * all four of those interfaces and writes each call down as a line of text. Tests type into rows
 * through Grid, then compare the recorded calls, the data records that FillData writes and that
 * SetData or GetData read back, and the XML the sheets produce. The last tests cover mesh colour
 * text, cloning and font conversion.
 */
using System.ComponentModel;
using EltaVik.SigmaDrawerUtil;
using EltaVikDrawLib;
using Xunit;

namespace EltaVik.SigmaDrawerStyle.Tests;

/// <summary>Writes down each call the sheets make to their caller.</summary>
public class Calls : IProportionPropertyChange, IRectangularCSGridPropertyChange, IRectangularNetGridPropertyChange, IContourPropertyChange
{
    /// <summary>
    /// Lines are added in call order, so tests can compare the whole sequence at once.
    /// </summary>
    public readonly List<string> Made = [];
    public void ChangeScale(double scale) => Made.Add($"Scale {scale}");
    public void ChangeNumber(int number) => Made.Add($"Number {number}");
    public void ChangeShowMode(int mode) => Made.Add($"ShowMode {mode}");
    public void ChangeUnit(int unit) => Made.Add($"Unit {unit}");
    public void ChangeColor(int r, int g, int b) => Made.Add($"Color {r} {g} {b}");
    public void ChangeTextScale(double scale) => Made.Add($"TextScale {scale}");
    public void ChangeAlign(int align) => Made.Add($"Align {align}");
    public void ChangeTextHeight(double height) => Made.Add($"TextHeight {height}");
    public void ChangeTextWidth(double width) => Made.Add($"TextWidth {width}");
    public void ChangeTextHeightAlone(int alone) => Made.Add($"TextHeightAlone {alone}");
    public void ChangeCoordinate(double x, double y) => Made.Add($"Coordinate {x} {y}");
    public void ChangeScaleHeight(double height) => Made.Add($"ScaleHeight {height}");
    public void RCSGridPropertyChange() => Made.Add("Grid");
    public double GetMeshItemsMinValue() => -5;
    public double GetMeshItemsMaxValue() => 250;
}

public class SheetTests
{
    [Fact]
    public void ScaleBarEditsCallTheCallerAndTravelThroughTheRecord()
    {
        var calls = new Calls();
        var bar = new ProportionProperty(calls);
        // Building a sheet must not notify the caller.
        Assert.Empty(calls.Made);

        Grid.Type(bar, "Scale", "200");
        Grid.Type(bar, "ShowMode1", "现代式");
        Grid.Type(bar, "ProportionUnit", "千米");
        Grid.Type(bar, "Number", "8");
        Grid.Type(bar, "Color", "Red");
        Grid.Type(bar, "TextScale", "2");
        Grid.Type(bar, "Aligin", "右对齐");
        Grid.Type(bar, "TextHeight", "10");
        Grid.Type(bar, "ScaleHeight", "3");
        bar.XCoord = 1;
        bar.TextHeightAlone = ProportionProperty.ALONE.是;
        // Each edit makes exactly one call, in order. The unit is sent as its index in the unit
        // list (千米 is 1), Color as its red, green and blue parts, and XCoord as a coordinate pair
        // whose Y is still 0.
        Assert.Equal(["Scale 200", "ShowMode 1", "Unit 1", "Number 8", "Color 255 0 0", "TextScale 2", "Align 2", "TextHeight 10", "ScaleHeight 3", "Coordinate 1 0", "TextHeightAlone 1"], calls.Made);
        Assert.Equal(["米", "千米"], Grid.Row(bar, "ProportionUnit").Converter.GetStandardValues(new RowContext(bar, Grid.Row(bar, "ProportionUnit"))).Cast<string>());

        var data = new ProportionData();
        bar.FillData(ref data);
        // The record carries the unit index, the scale length and the colour bytes. With text
        // height 10, FillData writes a text width of 4.
        Assert.Equal((1, 200d, 8, (byte)255, 2, 10d, 4d), (data.Unit, data.ScaleLength, data.num, data.ColorR, data.TextAlign, data.TextHeight, data.TextWidth));
        var loaded = new ProportionProperty(calls);
        calls.Made.Clear();
        data.TextHeight = 12.7;
        data.TextWidth = 5.08;
        // SetData loads the sheet without notifying the caller.
        loaded.SetData(data);
        Assert.Empty(calls.Made);
        Assert.Equal(("千米", 200d, ProportionProperty.SHOWMODE.现代式, Color.FromArgb(255, 0, 0)), (loaded.ProportionUnit, loaded.Scale, loaded.ShowMode1, loaded.Color));
        var again = new ProportionData();
        loaded.FillData(ref again);
        // Loaded height and width come back unchanged from FillData, not recomputed.
        Assert.Equal((12.7, 5.08), (again.TextHeight, again.TextWidth));
    }

    [Fact]
    public void AUnitNotInTheListSendsTheFirstUnit()
    {
        var calls = new Calls();
        var bar = new ProportionProperty(calls);
        var data = new ProportionData { Unit = 5 };
        bar.FillData(ref data);
        // A stored unit index outside the list is written back as 0.
        Assert.Equal(0, data.Unit);
        // A unit name that is not in the list makes the sheet send the first unit, index 0.
        bar.ProportionUnit = "英里";
        Assert.Equal(["Unit 0"], calls.Made);
    }

    [Fact]
    public void GridsNotifyOnEachEditAndTravelThroughTheRecord()
    {
        var calls = new Calls();
        var grid = new RectangularCSGridProperty(calls);
        Grid.Type(grid, "ShowMode", "交点");
        Grid.TypeChild(grid, "Step", "X", "50");
        Grid.TypeChild(grid, "BaseNumber", "Y", "7");
        Grid.TypeChild(grid, "Coefficient", "X", "2");
        Grid.TypeChild(grid, "CoordRange", "Left", "-10");
        Grid.Type(grid, "TextScale", "地理");
        // Each of the six edits, child-row edits included, notifies the caller once.
        Assert.Equal(6, calls.Made.Count);
        var data = new RectangularCSGridData();
        grid.FillData(ref data);
        // The intersection show mode is stored as 1, and the 地理 text scale as 0.
        Assert.Equal((1, 50d, 7d, 2d, -10d, 0), (data.showMode, data.stepX, data.baseY, data.coefficientX, data.left, data.textScale));
        var loaded = new RectangularCSGridProperty(calls);
        loaded.GetData(data);
        var again = new RectangularCSGridData();
        loaded.FillData(ref again);
        // GetData followed by FillData must reproduce the record exactly.
        Assert.Equal(data, again);

        calls.Made.Clear();
        var net = new RectangularNetGridProperty(calls);
        Grid.TypeChild(net, "Step", "Y", "30");
        Grid.TypeChild(net, "CoordRange", "Bottom", "5");
        Grid.Type(net, "BorderColor", "Blue");
        Assert.Equal(3, calls.Made.Count);
        var netData = new RectangularCSGridData();
        net.FillData(ref netData);
        // BorderColor Blue is written as separate colour bytes, so blue lands in borderColorB as
        // 255.
        Assert.Equal((30d, 5d, (byte)255), (netData.stepY, netData.bottom, netData.borderColorB));
        var netLoaded = new RectangularNetGridProperty(calls);
        netLoaded.GetData(netData);
        // Only the Y step was edited, so X keeps the sheet's starting value of 25 through the
        // record.
        Assert.Equal("25,30", Grid.Text(netLoaded, "Step"));

        calls.Made.Clear();
        var symbol = new SaveAsSymbolProperty(calls);
        Grid.Type(symbol, "SymbolName", "井口");
        Grid.TypeChild(symbol, "SymbolStandardRange", "Right", "2");
        // Editing SymbolName makes no call, while editing the range makes a single Grid call.
        Assert.Equal(["Grid"], calls.Made);
        var range = symbol.SymbolStandardRange;
        // Only Right changes; the other edges keep their starting values of -0.5 and 0.5.
        Assert.Equal((-0.5, 0.5, 2d, -0.5), (range.Left, range.Top, range.Right, range.Bottom));
    }

    [Fact]
    public void ImportSheetsOfferTheColumnsAndWriteXml()
    {
        IPropertyFileImport[] sheets =
        [
            new AverageMethodFirstProperty(), new AverageMethodSecondProperty(), new CrossPointProperty(), new FractionPointProperty(),
            new OtherInfoProperty(), new ScatterPointInfoProperty(), new WellPositionProperty(),
        ];
        foreach (var sheet in sheets)
        {
            // ColumnLength must be set first, because the column lists are built from it.
            sheet.ColumnLength = "3";
            // The first string row that offers standard values is taken as a column picker; a
            // sheet without one still has its XML checked.
            var column = Grid.Rows(sheet).Cast<PropertyDescriptor>().FirstOrDefault(row => row.Converter.GetStandardValuesSupported(null) && row.PropertyType == typeof(string));
            if (column != null)
            {
                // A length of 3 offers columns 1 to 3 plus 无.
                Assert.Equal(["1", "2", "3", "无"], column.Converter.GetStandardValues(new RowContext(sheet, column)).Cast<string>());
                Grid.Type(sheet, column.Name, "2");
                Assert.Contains($"<{column.Name}>2</{column.Name}>", sheet.SerialXml());
            }
            Assert.Contains("<ColumnLength>3</ColumnLength>", sheet.SerialXml());
            // Each sheet's XML root is named after its own type.
            Assert.StartsWith("<" + sheet.GetType().Name, sheet.SerialXml(), StringComparison.Ordinal);
        }
    }

    [Fact]
    public void WithoutColumnLengthTheListHoldsOneEmptyEntry()
    {
        var sheet = new CrossPointProperty();
        var column = Grid.Rows(sheet).Cast<PropertyDescriptor>().First(row => row.Converter.GetStandardValuesSupported(null));
        // With ColumnLength unset, the list holds a single null entry rather than being empty.
        Assert.Equal([null], column.Converter.GetStandardValues(new RowContext(sheet, column)).Cast<string>());
    }

    [Fact]
    public void OtherSheetsReadAndWrite()
    {
        var contour = new ContourProperty(new Calls());
        Assert.Equal("-5,250", Grid.Text(contour, "ZValueRange"));
        // Editing Zmin alone keeps the Zmax value that came from the caller.
        Grid.TypeChild(contour, "ZValueRange", "Zmin", "0");
        Assert.Equal("0,250", Grid.Text(contour, "ZValueRange"));
        Grid.Type(contour, "FaultExistMethod", "断层在文件中");
        Assert.Equal(ContourProperty.FaultMethod.断层在文件中, contour.FaultExistMethod);

        var generation = new ContourGenerationProperty();
        Grid.Type(generation, "Interval", "2.5");
        Grid.Type(generation, "FaultKind", "断层在指定类别中");
        Assert.Equal((2.5, ContourFaultKind.断层在指定类别中), (generation.Interval, generation.FaultKind));

        var deletion = new ConditionDeletionProperty();
        // The condition list has five entries and needs no context to build.
        Assert.Equal(5, Grid.Row(deletion, "ConditionDeletion").Converter.GetStandardValues(null).Count);
        Grid.Type(deletion, "ConditionDeletion", ">=门限值");
        Grid.Type(deletion, "Kind", "曲线名称");
        Assert.Equal((">=门限值", ConditionDeletionKind.曲线名称), (deletion.ConditionDeletion, deletion.Kind));

        var surface = new CurveSurfaceProperty();
        Grid.Type(surface, "SurfaceType", "等厚图");
        Assert.Equal(CurveSurfaceProperty.CurveSurfaceType.等厚图, surface.SurfaceType);

        var smooth = new SurfaceSmoothProperty();
        Grid.Type(smooth, "Coefficient", "0.5");
        Grid.Type(smooth, "SmoothNumber", "3");
        Assert.Equal((0.5, 3), (smooth.Coefficient, smooth.SmoothNumber));

        var mesh = new SfMeshColor { Number = 2, Scale = 1.5, Loop = false };
        mesh.Items.AddRange([new GradientColorItem { Z = 0, R = 1, G = 2, B = 3 }, new GradientColorItem { Z = 10, R = 4, G = 5, B = 6 }]);
        mesh.Items.ZMax = 10;
        mesh.AlphaItems.Add(new SfMeshColor.SfmcAlphaItem(0.5, 0.25));
        // ToDfdString writes a header, the counts line, the scale line, one line per item with Z
        // and RGB, then the alpha pairs. Newlines are normalised so the comparison holds on any
        // platform.
        Assert.Equal("_MeshColor\r\n\r\n2 0 2 0\r\n1.5 0 0\r\n0 1 2 3 0\r\n10 4 5 6 0\r\n0.5 0.25\r\n\r\n", mesh.Clone().ToDfdString().Replace(Environment.NewLine, "\r\n"));

        var font = WellFontEx.FromFont(new Font("DejaVu Sans", 10, FontStyle.Bold));
        font.FontColor = Color.Red;
        // A 10pt bold font converts to height 28 and weight 800, and ToFont turns it back into a
        // bold font.
        Assert.Equal((28f, 800), (font.Height, font.Weight));
        Assert.True(WellFontEx.ToFont(font).Bold);
        var xml = new System.Xml.Serialization.XmlSerializer(typeof(WellFontEx));
        var writer = new StringWriter();
        xml.Serialize(writer, font);
        // An XmlSerializer round trip keeps the font name and the colour, compared as ARGB.
        var back = (WellFontEx)xml.Deserialize(new StringReader(writer.ToString()));
        Assert.Equal(("DejaVu Sans", Color.Red.ToArgb()), (back.FontName, back.FontColor.ToArgb()));
    }

    [Fact]
    public void SurfaceSmoothingRefusesValuesNotAboveZeroWithAMessage()
    {
        var smooth = new SurfaceSmoothProperty();
        var said = new List<string>();
        // Each MessageBox and Check pair frames one refused edit, and said collects the text that
        // is shown.
        Dialogs.MessageBox(DialogResult.OK, said);
        Grid.Type(smooth, "SmoothNumber", "0");
        Dialogs.Check();
        Dialogs.MessageBox(DialogResult.OK, said);
        smooth.Coefficient = -1;
        Dialogs.Check();
        // Both refused values leave the defaults 1.0 and 10 unchanged.
        Assert.Equal((1.0, 10), (smooth.Coefficient, smooth.SmoothNumber));
        Assert.Equal(2, said.Count(text => text.Contains("请输入大于0的值")));
    }

    [Fact]
    public void AMeshCloneSharesNoItems()
    {
        var mesh = new SfMeshColor();
        mesh.Items.Add(new GradientColorItem { R = 1 });
        var clone = mesh.Clone();
        // Changing an item in the clone must leave the original's item alone, so Clone copies the
        // items as well as the list.
        clone.Items[0].R = 99;
        Assert.Equal(1, mesh.Items[0].R);
        Assert.Equal(3, mesh.Flag);
    }
}

/*
 * Checks that the point-style sheet exposes its grid rows in a fixed order and that text typed
 * into those rows is written into the Win32-style members that get serialized. The typing goes
 * through the shared Grid helper, and in one case through a real WinForms PropertyGrid. Other
 * tests cover XML round trips and cloning, keeping the aspect ratio while resizing, masked bit
 * fields for alignment and border, and how out-of-range colour values are read back.
 */
using Xunit;

namespace EltaVik.SigmaDrawerStyle.Tests;

public class PointStyleTests
{
    [Fact]
    public void RowsComeInOrderReadAndEveryEditLandsInTheSerializedMembers()
    {
        // A new style starts from its own defaults, so every asserted bit below comes from the
        // edits in this test.
        var style = new DrawerPointStyle();

        // Category returns the row names of one category in display order, so reordering or
        // renaming a property breaks this assertion.
        Assert.Equal(["TextFont", "TextSize", "TextAngle", "Offset", "AlignHorizion", "AlignVertical", "BorderType", "ForeColor", "BackColor", "DecimalName"], Grid.Category(style, "文本"));
        Assert.Equal(["SymbolEditor", "SymbolSize", "SymbolAngle", "SymbolBackColor", "SymbolForeColor"], Grid.Category(style, "符号"));
        // Reading each row's display text must not throw, even on a fresh style.
        foreach (System.ComponentModel.PropertyDescriptor row in Grid.Rows(style))
            _ = Grid.Text(style, row.Name);

        Grid.Type(style, "TextAngle", "30");
        Grid.Type(style, "AlignHorizion", "居右");
        Grid.Type(style, "TextSize", "10,20");
        Grid.Type(style, "ForeColor", "255, 0, 0");
        Grid.TypeChild(style, "Offset", "X", "7");
        Grid.TypeChild(style, "BackColor", "HaveColor", "是");
        Grid.Type(style, "TextFont", "DejaVu Sans, 12pt, style=Bold");
        // ZAngle and TextZFont are outside both checked categories, yet they can still be edited
        // through the full style.
        Grid.Type(style, "ZAngle", "45");
        Grid.Type(style, "TextZFont", "DejaVu Sans, 9pt");
        Grid.Type(style, "SymbolSize", "5,6");
        Grid.TypeChild(style, "SymbolForeColor", "HaveColor", "是");
        Grid.Type(style, "CanMoveCoordinate", "否");

        // Horizontal alignment sits in the low three bits, and the right-aligned choice is stored
        // as 4.
        Assert.Equal(30, style.Text.Angle);
        Assert.Equal(4, style.Text.Style & 0x7);
        Assert.Equal((10d, 20d), (style.Text.Width, style.Text.Height));
        // The colour is stored as a Win32 COLORREF, with red in the low byte, so 255, 0, 0 becomes
        // 0x0000FF.
        Assert.Equal(0x0000FF, style.Text.FrColor);
        Assert.Equal(7, style.Text.DeltX);
        Assert.Equal(0x800, style.Text.Style & 0x800);
        Assert.Equal(0x1000, style.Text.Style & 0x1000);
        Assert.Equal((700, -16), (style.FontStyle.Weight, style.FontStyle.Height));
        Assert.Equal(45, style.TextZ.Angle);
        Assert.Equal(-12, style.FontStyleZ.Height);
        Assert.Equal((5d, 6d), (style.Symbol.Width, style.Symbol.Height));
        Assert.Equal(1, style.Symbol.EnableFrColor);

        // These sub-views wrap the same style object, so edits made through them land in style
        // itself.
        Grid.Type(new DrawerPointStyleText(style), "BorderType", "矩形");
        Grid.Type(new DrawerPointStyleZValue(style), "ZAlignVertical", "居上");
        Grid.Type(new DrawerPointStyleSymbol(style), "SymbolAngle", "15");
        // Border type uses the 0x3C0 mask, and vertical alignment of the Z text uses 0x38.
        Assert.Equal(0x80, style.Text.Style & 0x3C0);
        Assert.Equal(0x8, style.TextZ.Style & 0x38);
        Assert.Equal(15, style.Symbol.Angle);
        Assert.Equal("DejaVu Sans", new DrawerPointStyleText(style).TextFont.Name);
    }

    [Fact]
    public void SerialXmlDeserialXmlAndCloneGiveBackAnEqualStyle()
    {
        // Name and SymbolName are set directly rather than through a row, so the round trip must
        // carry both.
        var style = new DrawerPointStyle { Name = "井点" };
        Grid.Type(style, "TextAngle", "30");
        Grid.Type(style, "BorderType", "圆");
        Grid.TypeChild(style, "ZBackColor", "HaveColor", "是");
        Grid.TypeChild(style, "ZBackColor", "ColorValue", "0, 128, 255");
        Grid.Type(style, "SymbolSize", "5,6");
        style.SymbolName = "三角";

        var xml = style.SerialXml();
        Assert.StartsWith("<HowToViewPoint", xml, StringComparison.Ordinal);
        var copy = style.DeserialXml("\uFEFF" + xml);
        // Equal XML from the copy and from Clone means no serialized member is lost or changed.
        Assert.Equal(xml, copy.SerialXml());
        Assert.Equal(xml, style.Clone().SerialXml());
        Assert.Equal("井点", copy.Name);
        Assert.Equal(Color.FromArgb(0, 128, 255), copy.ZBackColor.ColorValue);
        // Repeating the check after reading Name and ZBackColor shows that these reads leave the
        // serialized form unchanged.
        Assert.Equal(xml, copy.SerialXml());
    }

    [Fact]
    public void FixScaleKeepsTheRatioWhenOneSideIsEdited()
    {
        var style = new DrawerPointStyle();
        // The starting size is 10 by 20, a 1:2 ratio that FixScale must keep.
        Grid.Type(style, "TextSize", "10,20");

        Grid.TypeChild(style, "TextSize", "Width", "20");
        // With FixScale on, changing only the width to 20 scales the height by the same factor: 20
        // by 40.
        Assert.Equal((20d, 40d), (style.Text.Width, style.Text.Height));
        Grid.Type(style, "ZSize", "3,4");
        Grid.TypeChild(style, "ZSize", "Height", "8");
        // For ZSize, 3 by 4 with a new height of 8 is a factor of 2, giving 6 by 8.
        Assert.Equal((6d, 8d), (style.TextZ.Width, style.TextZ.Height));

        Grid.TypeChild(style, "TextSize", "FixScale", "否");
        Grid.TypeChild(style, "TextSize", "Width", "5");
        // With FixScale turned off, the height stays at 40.
        Assert.Equal((5d, 40d), (style.Text.Width, style.Text.Height));

        Grid.Type(style, "ZSize", "8,16");
        // The same ratio rule must hold when the child row is edited through the platform's
        // PropertyGrid: 8 by 16 with width 4 gives 4 by 8.
        TypeInPropertyGrid(style, "ZSize", "Width", "4");
        Assert.Equal((4d, 8d), (style.TextZ.Width, style.TextZ.Height));
    }

    /// <summary>Types into an expanded member's row of this platform's own PropertyGrid, as its text box does.</summary>
    static void TypeInPropertyGrid(object target, string name, string child, string text)
    {
        // The form must be shown so the grid builds its item tree; disposing the form closes it
        // after the edit.
        using var form = new Form();
        var grid = new PropertyGrid { SelectedObject = target };
        form.Controls.Add(grid);
        form.Show();
        // The walk climbs from the selected item to the root, then Find searches depth-first by
        // property name and returns null where nothing matches.
        var root = grid.SelectedGridItem;
        while (root.Parent != null)
            root = root.Parent;
        GridItem Find(GridItem item, string rowName) => item.PropertyDescriptor?.Name == rowName ? item : item.GridItems.Cast<GridItem>().Select(c => Find(c, rowName)).FirstOrDefault(found => found != null);
        var row = Find(root, name);
        // Child rows of an expandable property exist only once the row is expanded.
        row.Expanded = true;
        var member = Find(row, child);
        // Reflection picks the grid entry's SetValue overload that takes an object and a string
        // passed by reference. The null in the argument array fills the by-reference slot, and a
        // true result means the grid accepted the value.
        var setValue = member.GetType().GetMethod("SetValue", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public, null, [typeof(object), typeof(string).MakeByRefType()], null);
        Assert.True((bool)setValue.Invoke(member, [text, null]));
    }

    [Fact]
    public void AlignmentAndBorderRowsKeepTheBitsOutsideTheirMask()
    {
        var style = new DrawerPointStyle();
        // Bits outside the alignment and border masks, here 0x1800, must survive the three edits
        // below.
        style.Text.Style = 0x1800 | 0x40 | 0x8 | 0x1;

        Grid.Type(style, "AlignHorizion", "居中");
        Grid.Type(style, "AlignVertical", "居下");
        Grid.Type(style, "BorderType", "椭圆");

        // Each field is replaced only inside its mask: 0x1 becomes 0x2, 0x8 becomes 0x20, 0x40
        // becomes 0x200, and 0x1800 stays.
        Assert.Equal(0x1800 | 0x200 | 0x20 | 0x2, style.Text.Style);
        Assert.Equal(["居中", "居下", "椭圆"], new[] { "AlignHorizion", "AlignVertical", "BorderType" }.Select(name => Grid.Text(style, name)));
    }

    [Fact]
    public void BackgroundColourIsBit0x800AndBkColor()
    {
        var style = new DrawerPointStyle();
        Grid.TypeChild(style, "BackColor", "HaveColor", "是");
        Grid.TypeChild(style, "BackColor", "ColorValue", "0, 255, 0");
        Assert.Equal((0x800, 0x00FF00), (style.Text.Style & 0x800, style.Text.BkColor));
        // With a background colour present, the row text is the colour's components; with none, it
        // reads 无.
        Assert.Equal("0, 255, 0", Grid.Text(style, "BackColor"));

        Grid.TypeChild(style, "BackColor", "HaveColor", "否");
        Assert.Equal(0, style.Text.Style & 0x800);
        Assert.Equal("无", Grid.Text(style, "BackColor"));

        style.TextZ.Style |= 0x800;
        style.TextZ.BkColor = 0x123456;
        // The Z background is read from the stored Win32 value through ColorTranslator.FromWin32,
        // and the read leaves BkColor as it was.
        Assert.Equal(ColorTranslator.FromWin32(0x123456), style.ZBackColor.ColorValue);
        Assert.Equal(0x123456, style.TextZ.BkColor);
    }

    [Fact]
    public void SymbolColoursAboveTwentyFourBitsShowAsTransparent()
    {
        var style = new DrawerPointStyle();
        style.Symbol.FrColor = 0x1000000;
        // A value above 24 bits reads as Transparent with HaveColor false.
        Assert.Equal(Color.Transparent, style.SymbolForeColor.ColorValue);
        Assert.False(style.SymbolForeColor.HaveColor);

        // Reading a colour is no edit: what no Color gives back unchanged stays stored.
        style.Symbol.BkColor = 0x1000000;
        style.Text.Style |= 0x800;
        style.Text.BkColor = 0x10000FF;
        style.TextZ.Style |= 0x800;
        style.TextZ.BkColor = 0x10000FF;
        foreach (var row in new[] { "SymbolForeColor", "SymbolBackColor", "BackColor", "ZBackColor" })
            _ = Grid.Text(style, row);
        Assert.Equal((0x1000000, 0x1000000, 0x10000FF, 0x10000FF), (style.Symbol.FrColor, style.Symbol.BkColor, style.Text.BkColor, style.TextZ.BkColor));
        // An edit does overwrite the stored value: blue 0, 0, 255 becomes 0xFF0000 in COLORREF
        // order.
        Grid.TypeChild(style, "SymbolBackColor", "ColorValue", "0, 0, 255");
        Assert.Equal(0xFF0000, style.Symbol.BkColor);
    }
}

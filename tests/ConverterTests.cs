/*
 * Covers the grid converters and the helper routines offered to callers. It checks line-type and
 * curve-type labels, fixed-precision doubles, collection and range expansion, packed and HTML
 * colours, and the refusal of unknown text. It also checks that comma-separated pairs read the
 * same in a comma-decimal culture, and the plain-number display of an int that has no label.
 */
using System.ComponentModel;
using System.Globalization;
using EltaVik.SigmaDrawerStyle.Converter;
using Xunit;

namespace EltaVik.SigmaDrawerStyle.Tests;

public class ConverterTests
{
    /// <summary>
    /// Invariant culture keeps number text the same whatever the machine's settings.
    /// </summary>
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    [Fact]
    public void ConvertersAndHelpersForCallers()
    {
        var location = new CurveLocation();
        var intRow = TypeDescriptor.GetProperties(location)["CurveType"];
        var lineTypes = new LineTypeConverter();
        // For an int-backed row the converter maps the label to its int and back. It offers 24
        // values and allows no others.
        Assert.Equal(0xC0, lineTypes.ConvertFrom(new RowContext(location, intRow), Invariant, "B样条光滑+闭合"));
        Assert.Equal("B样条光滑+闭合", lineTypes.ConvertTo(new RowContext(location, intRow), Invariant, 0xC0, typeof(string)));
        var enumRow = TypeDescriptor.GetProperties(new CurveProperty())["CurveLineType"];
        // For an enum-backed row the curve-type converter returns the enum member instead of an
        // int.
        Assert.Equal(CurveLineType.Wave, new CurveTypeConverter().ConvertFrom(new RowContext(null, enumRow), Invariant, "波浪线"));
        Assert.Equal(24, lineTypes.GetStandardValues(null).Count);
        Assert.True(lineTypes.GetStandardValuesExclusive(null));

        // 3.14159 is rounded to 0 and to 1 decimal, and 0.123456789 to 8 decimals. The trim
        // converter shows 0.1 + 0.2, which is 0.30000000000000004, as 0.3.
        Assert.Equal("3", new Double0Converter().ConvertTo(null, Invariant, 3.14159, typeof(string)));
        Assert.Equal("3.1", new Double1Converter().ConvertTo(null, Invariant, 3.14159, typeof(string)));
        Assert.Equal("0.12345679", new Double8Converter().ConvertTo(null, Invariant, 0.123456789, typeof(string)));
        Assert.Equal("0.3", new DoubleTrimConverter().ConvertTo(null, Invariant, 0.1 + 0.2, typeof(string)));
        Assert.Equal(2.5, new Double1Converter().ConvertFrom(null, Invariant, "2.5"));

        var list = new List<object> { "a", 2, 3.5 };
        var collection = new BaseCollectionConverter();
        // Each list element becomes a row named by its index. Setting row 1 writes into the list
        // itself.
        var rows = collection.GetProperties(null, list, null);
        Assert.Equal(["0", "1", "2"], rows.Cast<PropertyDescriptor>().Select(row => row.Name));
        rows[1].SetValue(list, 7);
        Assert.Equal(7, list[1]);
        Assert.Equal("(Collection)", collection.ConvertTo(null, Invariant, list, typeof(string)));

        var range = new ZValue { Zmin = 1, Zmax = 2 };
        // ZValue expands to two rows, both read-only under this converter. The editable converter
        // shows the range as 1,2.
        var readOnly = new BaseExpandableReadonlyConverter().GetProperties(null, range, null);
        Assert.Equal(2, readOnly.Count);
        Assert.All(readOnly.Cast<PropertyDescriptor>(), row => Assert.True(row.IsReadOnly));
        Assert.Equal("1,2", new BaseExpandableConverter().ConvertTo(null, Invariant, range, typeof(string)));

        var color = Color.FromArgb(68, 1, 84);
        // R 68, G 1, B 84 pack into 0x540144, with red in the low byte, and unpack back. The HTML
        // form keeps alpha 16 through the round trip.
        Assert.Equal(0x540144u, ColorRGBtoInt.ParseRGB(color));
        Assert.Equal(color, ColorRGBtoInt.RGB(0x540144));
        Assert.Equal(color.ToArgb(), ColorRGBtoInt.GetColorObject(ColorRGBtoInt.Color2LongString(color)).ToArgb());
        Assert.Equal(Color.FromArgb(16, 68, 1, 84), ColorTranslator2.FromHtml(ColorTranslator2.ToHtml(Color.FromArgb(16, 68, 1, 84))));
        Assert.Equal(LineType.PLINE_TBS, Constants.ParseLineType("TBS"));
    }

    [Fact]
    public void UnknownTextIsRefused()
    {
        // Refusals: the English name Wave is not a label and throws. An unknown short line-type
        // text gives PLINE_ZERO. A five-digit HTML colour and a malformed colour string both give
        // black. A three-part offset throws ArgumentException.
        var enumRow = TypeDescriptor.GetProperties(new CurveProperty())["CurveLineType"];
        Assert.Throws<NotSupportedException>(() => new CurveTypeConverter().ConvertFrom(new RowContext(null, enumRow), Invariant, "Wave"));
        Assert.Equal(LineType.PLINE_ZERO, Constants.ParseLineType("s"));
        Assert.Equal(Color.Black, ColorTranslator2.FromHtml("#12345"));
        Assert.Equal(Color.Black, ColorRGBtoInt.GetColorObject("R=1"));
        Assert.Throws<ArgumentException>(() => Grid.Type(new DrawerPointStyle(), "Offset", "1,2,3"));
    }

    [Fact]
    public void CommaSeparatedValuesReadTheSameInACommaDecimalCulture()
    {
        var culture = CultureInfo.CurrentCulture;
        // de-DE uses a comma as the decimal separator, which would clash with the comma between
        // values. The round trip must still restore 1.5, 2.25 and 0.5, and the grid text must read
        // 2.5,6.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var locate = new SymbolLocate { Begin = 1.5, End = 2.25, Step = 0.5 };
            var converter = TypeDescriptor.GetConverter(locate);
            var back = (SymbolLocate)converter.ConvertFromString(converter.ConvertToString(locate));
            Assert.Equal((1.5, 2.25, 0.5), (back.Begin, back.End, back.Step));

            var fill = new CurveFillSymbol();
            Grid.Type(fill, "Grid", "2.5,6");
            Assert.Equal((2.5, "2.5,6"), (fill.Grid.X, Grid.Text(fill, "Grid")));
        }
        finally
        {
            // Restored even when an assertion fails, so later tests run under the original
            // culture.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void AnIntBackedRowShowsTheLabelOfItsValue()
    {
        // A new mark shows the label of its default value. 0x6000000 has no label, so it shows as
        // the plain number 100663296.
        var mark = new CurveTwoMark();
        Assert.Equal("两符号间的距离", Grid.Text(mark, "DistanceMode"));
        mark.DistanceMode = 0x6000000;
        Assert.Equal("100663296", Grid.Text(mark, "DistanceMode"));
    }
}

/*
 * Exercises the curve style parts through the Grid helper, which reads and types row text the way
 * a PropertyGrid does, and checks the style bits and fields that each typed value lands in. One
 * test touches every browsable row of all twelve parts. Others check that CurveInName shows only
 * the row of its mode and that rows keep the bits outside their mask. The remaining two check that
 * a style of several parts survives an XML round trip, whole or as separate curve and point texts,
 * and that malformed text clears the existing styles.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Xunit;

namespace EltaVik.SigmaDrawerStyle.Tests;

public class CurveStyleTests
{
    /// <summary>
    /// The first test casts by index, so this order fixes which part each index holds: parts[0] is
    /// CurveProperty and parts[11] is CurveTwoMark.
    /// </summary>
    static CurveView[] AllParts() =>
    [
        new CurveProperty(), new CurveArrowHead(), new CurveArrowTail(), new CurveCenterName(), new CurveEffect(), new CurveFillSymbol(),
        new CurveInName(), new CurveInNameAny(), new CurveLocation(), new CurveName(), new CurveScaleSymbol(), new CurveTwoMark(),
    ];

    [Fact]
    public void EveryPartsRowsReadAndWriteTheirBitsAndFields()
    {
        // Reading every row's text first runs each converter and getter once on a default part, so
        // a row that throws on its default value fails here before any typing.
        var parts = AllParts();
        foreach (var part in parts)
            foreach (PropertyDescriptor row in Grid.Rows(part))
                _ = Grid.Text(part, row.Name);

        var property = (CurveProperty)parts[0];
        // Each of the five text rows below sets bits in Base.Style, and the assertion expects
        // exactly the OR of those bits, so a row that cleared another row's bits would break it.
        Grid.Type(property, "CurveLineType", "闭合");
        Grid.Type(property, "IsFill", "是");
        Grid.Type(property, "CurveSmoothness", "B样条");
        Grid.Type(property, "CurveLineCap", "圆头");
        Grid.Type(property, "CurveAlphaMode", "透明度");
        Grid.Type(property, "Width", "2.5");
        Grid.Type(property, "WaveT", "100");
        // Alpha is typed as 300 but read back as 255, so the row clamps the value instead of
        // rejecting it.
        Grid.Type(property, "Alpha", "300");
        Assert.Equal(0x40 | 0x20 | 0x80 | 0x10000 | 0x1000, property.Base.Style);
        Assert.Equal((2.5, 100d, 255), (property.Base.Width, property.WaveStyle.T, property.Alpha));

        Grid.Type(parts[1], "Height", "40");
        Grid.Type(parts[2], "Height", "50");
        Assert.Equal((40d, 50d), (((CurveArrowHead)parts[1]).Height, ((CurveArrowTail)parts[2]).Height));

        var center = (CurveCenterName)parts[3];
        // Offset is an expanded row, so TypeChild edits its Y member, through CreateInstance or in
        // place, and either way the result must reach Base.OffsetY.
        Grid.TypeChild(center, "Offset", "Y", "3");
        Grid.Type(center, "TextHeight", "80");
        Assert.Equal((3d, 80d), (center.Base.OffsetY, center.Base.Height));

        var effect = (CurveEffect)parts[4];
        Grid.Type(effect, "Mode", "垂直");
        Grid.Type(effect, "Style", "B样条光滑");
        Assert.Equal(((int)GradientType.styleVertical, (int)LineType.PLINE_BEZIER), (effect.Mode, effect.Style));

        var fill = (CurveFillSymbol)parts[5];
        // A point row is typed as two comma-separated numbers: "5,6" gives X 5 and Y 6.
        Grid.Type(fill, "Grid", "5,6");
        Assert.Equal((5d, 6d), (fill.Grid.X, fill.Grid.Y));

        var inName = (CurveInName)parts[6];
        Grid.Type(inName, "InNameType", "步长");
        Grid.Type(inName, "Step", "2.5");
        Grid.Type(inName, "AutoDecrease", "否");
        // The mask 0x10060000 keeps the mode bits alone. The step mode with AutoDecrease off
        // leaves 0x40000 there, and Step is stored in NumOrStep.
        Assert.Equal((0x40000, 2.5), (inName.Style.Value & 0x10060000, inName.Text.NumOrStep));

        var any = (CurveInNameAny)parts[7];
        Grid.Type(any, "Step", "12.5");
        Grid.Type(any, "Width", "0.5");
        Grid.Type(any, "CurveStyle", "闭合");
        // Masking with 0x41 shows that the CurveStyle row sets 0x40 and leaves 0x01 clear.
        Assert.Equal((12.5, 0.5, 0x40), (any.Text.NumOrStep, any.Curve.Width, any.Style.Value & 0x41));

        var location = (CurveLocation)parts[8];
        Grid.Type(location, "LocationType", "Z值");
        Grid.Type(location, "LocateBegin", "-500");
        // The mask 0x180000 keeps the location type bits, and the chosen type gives 0x100000; a
        // negative begin is accepted.
        Assert.Equal((0x100000, -500d), (location.Other.Style & 0x180000, location.Locate.Begin));

        var name = (CurveName)parts[9];
        Grid.Type(name, "NameViewType", "尾名字");
        Grid.Type(name, "IsAlongCurve", "是");
        // The view type choice sets both string fields, and the along-curve row sets 0x8000000 in
        // Base.Style.
        Assert.Equal(("NameTail", "DRAWLIB_CURVETYPE_NAME_ALONG", 0x8000000), (name.ViewType, name.TypeName, name.Base.Style));

        var scale = (CurveScaleSymbol)parts[10];
        Grid.Type(scale, "IsOnNode", "是");
        Grid.Type(scale, "LocateSize", "30,40");
        // "30,40" is split into Base.Width and Base.Height, and IsOnNode alone gives Other.Style
        // 0x800000.
        Assert.Equal((0x800000, 30d, 40d), (scale.Other.Style, scale.Base.Width, scale.Base.Height));

        var mark = (CurveTwoMark)parts[11];
        Grid.Type(mark, "DistanceMode", "到曲线两端的距离");
        Grid.Type(mark, "CurveType", "闭合");
        Assert.Equal(0x4000000 | 0x40, mark.Style);
    }

    [Fact]
    public void CurveInNameShowsOnlyTheRowOfItsMode()
    {
        var part = new CurveInName();
        // By default only NameNum is in the category. After the step mode is chosen, Step replaces
        // it.
        Assert.Contains("NameNum", Grid.Category(part, "文字"));
        Assert.DoesNotContain("Step", Grid.Category(part, "文字"));

        Grid.Type(part, "InNameType", "步长");
        Assert.Contains("Step", Grid.Category(part, "文字"));
        Assert.DoesNotContain("NameNum", Grid.Category(part, "文字"));
        // NameNum is absent even from TypeDescriptor.GetProperties, not only from the rows the
        // converter returns, and Step refuses 0.
        Assert.Null(TypeDescriptor.GetProperties(part)["NameNum"]);
        Assert.Throws<ArgumentOutOfRangeException>(() => Grid.Type(part, "Step", "0"));
    }

    [Fact]
    public void RowsKeepTheBitsOutsideTheirMask()
    {
        var inName = new CurveInName();
        // Style starts with mode bits 0x10020000 plus 0x40. The two rows replace 0x40 with 0x800
        // and 0x400 while the mode bits stay, so each row rewrites only its own mask.
        inName.Style.Value = 0x10020000 | 0x40;
        Grid.Type(inName, "CurveStyle", "波浪线");
        Grid.Type(inName, "CurveAlphaMode", "透明度");
        Assert.Equal(0x10020000 | 0x800 | 0x400, inName.Style.Value);

        var location = new CurveLocation();
        // The curve type gives 0xC0. IsInteger off leaves it unchanged and on adds 0x01000000, so
        // neither row disturbs the other's bits.
        Grid.Type(location, "CurveType", "B样条光滑+闭合");
        Grid.Type(location, "IsInteger", "否");
        Assert.Equal(0xC0, location.Other.Style);
        Grid.Type(location, "IsInteger", "是");
        Assert.Equal(0x01000000 | 0xC0, location.Other.Style);
    }

    [Fact]
    public void ACurveStyleOfSeveralPartsRoundTrips()
    {
        var curve = new DrawerCurveStyle { Name = "断层线" };
        var property = new CurveProperty();
        Grid.Type(property, "CurveLineType", "波浪线");
        var inName = new CurveInName();
        Grid.Type(inName, "InNameType", "步长");
        // OR-ing 0x840 in directly adds bits that no row set, so the round trip must keep raw
        // Style bits.
        inName.Style.Value |= 0x840;
        var any = new CurveInNameAny();
        any.Style.Value = 0x41;
        var name = new CurveName();
        Grid.Type(name, "HeadString", "F");
        var effect = new CurveEffect();
        effect.EffectColor = new EltaVik.SigmaDrawerUtil.GradientColors { new() { R = 255 }, new() { G = 255 }, new() { B = 255 } };
        curve.Views.AddRange([property, new CurveArrowHead(), inName, name, effect, new CurveTwoMark(), new CurveLocation(), any]);
        var point = new DrawerPointStyle { Name = "井" };

        // Serialising, reading back and serialising again must give identical text. The checks
        // after that pin the part order by Views index and some particular values.
        var xml = new DrawerStyle { CurveStyle = curve, PontStyle = point }.SerialXml();
        Assert.StartsWith("<?xml", xml, StringComparison.Ordinal);
        var back = new DrawerStyle().DeserialXml(xml);
        Assert.Equal(xml, back.SerialXml());
        Assert.Equal((inName.Style.Value, 0x41), (((CurveInName)back.CurveStyle.Views[2]).Style.Value, ((CurveInNameAny)back.CurveStyle.Views[7]).Style.Value));
        Assert.Equal(curve.Views.Select(v => v.GetType()), back.CurveStyle.Views.Select(v => v.GetType()));
        Assert.Equal("断层线", back.CurveStyle.Name);
        Assert.Equal(CurveLineType.Wave, ((CurveProperty)back.CurveStyle.Views[0]).CurveLineType);
        Assert.Equal(Color.FromArgb(0, 255, 0), ((CurveEffect)back.CurveStyle.Views[4]).EffectColor[1].ColorValue);
        Assert.Contains("<HowToViewCurve", Serialize(curve));

        var reader = new DrawerStyle();
        // Curve and point texts are read separately, each led by a byte order mark, and together
        // they must rebuild the same XML as the whole style.
        reader.DeserializeCurve("\uFEFF" + Serialize(curve));
        reader.DeserializePoint("\uFEFF" + point.SerialXml());
        Assert.Equal(xml, reader.SerialXml());
    }

    [Fact]
    public void MalformedTextLeavesNoStyle()
    {
        // Both styles are set beforehand, so the nulls below show that a failed read clears the
        // existing style rather than keeping it.
        var reader = new DrawerStyle { PontStyle = new DrawerPointStyle(), CurveStyle = new DrawerCurveStyle() };
        reader.DeserializeCurve("<HowToViewCurve><Property>");
        reader.DeserializePoint("not xml");
        Assert.Null(reader.CurveStyle);
        Assert.Null(reader.PontStyle);
    }

    static string Serialize(DrawerCurveStyle curve)
    {
        var writer = new StringWriter();
        new XmlSerializer(typeof(DrawerCurveStyle)).Serialize(writer, curve);
        return writer.ToString();
    }
}

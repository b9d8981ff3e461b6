/*
 * Presents a reduced style in a property grid using the same scheme: hidden serialized parts
 * (Style, Text, Curve and Location) plus XmlIgnore properties that read and write through to them
 * or to bits of Style.Value. It has three line styles, no font, fill, virtual-line or wave
 * settings, and its count and step setters store any value. Location.Value is exposed as one
 * editable string.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using EltaVik.SigmaDrawerStyle.Converter;
using SigmaDrawerStyle;

namespace EltaVik.SigmaDrawerStyle;

[TypeConverter(typeof(PropertySorter))]
[XmlRoot("InNameAny")]
public class CurveInNameAny : CurveView
{
	private List<string> categorys = new List<string>() { "基础属性", "文字", "线属性", "桩号", "其他" };

	[Browsable(false)]
	public InNameStyle Style { get; set; } = new InNameStyle();

	/// <summary>
	/// Text is created eagerly and takes its defaults from InNameAnyText's own initializers rather
	/// than from a lazy getter.
	/// </summary>
	[Browsable(false)]
	public InNameAnyText Text { get; set; } = new InNameAnyText();

	[Browsable(false)]
	public InNameCurve Curve { get; set; } = new InNameCurve();

	[Browsable(false)]
	public InNameAnyLocation Location { get; set; } = new InNameAnyLocation();
	[XmlIgnore]
	[Category("其他")]
	[DisplayName("小数位数")]
	[Description("小数位数")]
	[PropertyOrder(1)]
	public int DecimalName
	{
		get
		{
			return Text.DecimalName;
		}
		set
		{
			Text.DecimalName = value;
		}
	}
	[XmlIgnore]
	[Category("\t桩号")]
	[DisplayName("桩号列表")]
	[Description("桩号列表")]
	[PropertyOrder(1)]
	public string LocateList
	{
		get
		{
			// The list is kept as a single string, and whatever the grid hands in is stored
			// without parsing.
			return Location.Value;
		}
		set
		{
			Location.Value = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("高度")]
	[PropertyOrder(1)]
	[TypeConverter(typeof(PropertyDoubleConverter))]
	public double TextHeight
	{
		get
		{
			return Text.Height;
		}
		set
		{
			Text.Height = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("类型")]
	[PropertyOrder(2)]
	[TypeConverter(typeof(CurveNameLineTypeConverter))]
	public int InNameType
	{
		get
		{
			// Mode bits 0x60000; the setter clears them before ORing in the new value.
			return Style.Value & 0x60000;
		}
		set
		{
			Style.Value &= ~0x60000;
			Style.Value |= value;
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("数量")]
	[PropertyOrder(3)]
	[TypeConverter(typeof(PropertyIntConverter))]
	public int NameNum
	{
		get
		{
			// Shares NumOrStep with Step and uses the same 0.0001 nudge before truncation, so a
			// stored 4.99999999 reads as 5; neither setter here checks for zero or negative input.
			return (int)(Text.NumOrStep + 0.0001);
		}
		set
		{
			Text.NumOrStep = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("步长")]
	[PropertyOrder(4)]
	[TypeConverter(typeof(PropertyDoubleConverter))]
	[Browsable(true)]
	public double Step
	{
		get
		{
			return Text.NumOrStep;
		}
		set
		{
			Text.NumOrStep = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("偏移")]
	[PropertyOrder(5)]
	[TypeConverter(typeof(PropertyDoubleConverter))]
	public double Offset
	{
		get
		{
			return Text.Offset;
		}
		set
		{
			Text.Offset = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("颜色")]
	[PropertyOrder(6)]
	[Editor(typeof(PropertyEditorColor), typeof(UITypeEditor))]
	[TypeConverter(typeof(PropertyColorIndicatorConvert))]
	public Color TextColor
	{
		get
		{
			return ColorTranslator.FromWin32(Text.ColorRef);
		}
		set
		{
			Text.ColorRef = ColorTranslator.ToWin32(value);
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("自动缩小字体")]
	[PropertyOrder(7)]
	[TypeConverter(typeof(YesNoConverter))]
	public bool AutoDecrease
	{
		get
		{
			// The bit is not the sign bit, so a test of >= 1 is equivalent to a test of != 0.
			if ((Style.Value & Constants.PLINE_IN_NAME_AUTO_DECREASE) >= 1)
			{
				return true;
			}
			return false;
		}
		set
		{
			if (value)
			{
				Style.Value |= Constants.PLINE_IN_NAME_AUTO_DECREASE;
			}
			else
			{
				Style.Value &= ~Constants.PLINE_IN_NAME_AUTO_DECREASE;
			}
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("宽度")]
	[PropertyOrder(8)]
	[TypeConverter(typeof(PropertyDoubleConverter))]
	public double Width
	{
		get
		{
			return Curve.Width;
		}
		set
		{
			Curve.Width = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("颜色")]
	[PropertyOrder(9)]
	[Editor(typeof(PropertyEditorColor), typeof(UITypeEditor))]
	public Color CurveColor
	{
		get
		{
			return ColorTranslator.FromWin32(Curve.ColorRef);
		}
		set
		{
			Curve.ColorRef = ColorTranslator.ToWin32(value);
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("样式")]
	[PropertyOrder(10)]
	[TypeConverter(typeof(CurveLineStyleConverter))]
	public CurveLineStyle CurveStyle
	{
		get
		{
			// Only three style bits are considered; bits outside these three are neither read nor
			// cleared by this property.
			if (hasLineType(LineType.PLINE_ZERO))
			{
				return CurveLineStyle.Default;
			}
			else if (hasLineType(LineType.PLINE_NODRAW))
			{
				return CurveLineStyle.NoDraw;
			}
			else if (hasLineType(LineType.PLINE_CLOSE))
			{
				return CurveLineStyle.Close;
			}
			return CurveLineStyle.Default;
		}
		set
		{
			// Default sets no style bit at all, and at most one of the two ifs can match, so at
			// most one bit ends up set.
			clearLineType(LineType.PLINE_ZERO);
			clearLineType(LineType.PLINE_NODRAW);
			clearLineType(LineType.PLINE_CLOSE);
			if (value == CurveLineStyle.NoDraw)
			{
				setLineType(LineType.PLINE_NODRAW);
			}
			if (value == CurveLineStyle.Close)
			{
				setLineType(LineType.PLINE_CLOSE);
			}
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("线端")]
	[PropertyOrder(11)]
	[TypeConverter(typeof(CurveCapConverter))]
	public CurveCap CurveLineCap
	{
		get
		{
			// PLINE_SMOOTH_HEAD is part of InNameStyle's default value, so a new object reads as
			// Round.
			return (!hasLineType(LineType.PLINE_SMOOTH_HEAD)) ? CurveCap.Square : CurveCap.Round;
		}
		set
		{
			if (value == CurveCap.Round)
			{
				setLineType(LineType.PLINE_SMOOTH_HEAD);
			}
			else
			{
				clearLineType(LineType.PLINE_SMOOTH_HEAD);
			}
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("平滑")]
	[PropertyOrder(12)]
	[TypeConverter(typeof(CurveSmoothnessConverter))]
	public CurveSmoothness CurveSmoothness
	{
		get
		{
			// Bezier outranks Spline when both bits are present; the setter clears both and then
			// sets at most one.
			if (hasLineType(LineType.PLINE_BEZIER))
			{
				return CurveSmoothness.Bezier;
			}
			else if (hasLineType(LineType.PLINE_SPLINE))
			{
				return CurveSmoothness.Spline;
			}
			return CurveSmoothness.None;
		}
		set
		{
			clearLineType(LineType.PLINE_BEZIER);
			clearLineType(LineType.PLINE_SPLINE);
			if (value == CurveSmoothness.Bezier)
			{
				setLineType(LineType.PLINE_BEZIER);
			}
			else if (value == CurveSmoothness.Spline)
			{
				setLineType(LineType.PLINE_SPLINE);
			}
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("透明")]
	[PropertyOrder(13)]
	[TypeConverter(typeof(CurveAlphaModeConverter))]
	public CurveAlphaMode CurveAlphaMode
	{
		get
		{
			// Transparent outranks the alpha-value bit; None leaves both clear.
			if (hasLineType(LineType.PLINE_TRANSPARENT))
			{
				return CurveAlphaMode.Transparent;
			}
			else if (hasLineType(LineType.PLINE_TRANSPARENT_VALUE))
			{
				return CurveAlphaMode.Alphand;
			}
			return CurveAlphaMode.None;
		}
		set
		{
			clearLineType(LineType.PLINE_TRANSPARENT);
			clearLineType(LineType.PLINE_TRANSPARENT_VALUE);
			if (value == CurveAlphaMode.Transparent)
			{
				setLineType(LineType.PLINE_TRANSPARENT);
			}
			else if (value == CurveAlphaMode.Alphand)
			{
				setLineType(LineType.PLINE_TRANSPARENT_VALUE);
			}
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("光滑步长")]
	[PropertyOrder(12)]
	[TypeConverter(typeof(PropertyDoubleConverter))]
	public double SmoothStep
	{
		get
		{
			return Curve.SmoothStep;
		}
		set
		{
			Curve.SmoothStep = value;
		}
	}

	public CurveInNameAny()
	{
		// Only the TypeName label is set here; every other default comes from the part classes'
		// initializers.
		TypeName = "任意处写名字";
	}

	/// <summary>
	/// Bit helpers on Style.Value: test whether any bit of the mask is set, set the bits, or clear
	/// them.
	/// </summary>
	private bool hasLineType(LineType lineType)
	{
		return (Style.Value & (int)lineType) != 0;
	}

	private void setLineType(LineType lineType)
	{
		Style.Value |= (int)lineType;
	}

	private void clearLineType(LineType lineType)
	{
		Style.Value &= ~(int)lineType;
	}
}

/*
 * Exposes a drawing style to a property grid while its stored form lives in hidden, XML-serialized
 * parts: Style, Text, Curve, NameFont, the virtual-line value and the wave value. Each visible
 * property is XmlIgnore and reads or writes straight through to one of those parts, or to single
 * bits of the shared Style.Value integer. Editing in the grid therefore changes exactly what gets
 * serialized. NameNum and Step share Text.NumOrStep, and the mode bits decide which of the two
 * ReOrderProperties hides.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using EltaVik.SigmaDrawerStyle.Converter;
using EltaVikDrawLib;
using SigmaDrawerStyle;

namespace EltaVik.SigmaDrawerStyle;

/// <summary>
/// Leading tabs in the Category names sort those groups ahead of untabbed ones in the grid, so text
/// settings (three tabs) come before line (two) and wave (one) settings.
/// </summary>
[XmlRoot("InName")]
[TypeConverter(typeof(PropertySorter))]
public class CurveInName : CurveView
{
	[Browsable(false)]
	public InNameStyle Style { get; set; } = new InNameStyle();

	[Browsable(false)]
	public InNameText Text
	{
		get
		{
			// Created on first read with height 60, a count of one and ColorRef 255, which
			// FromWin32 turns into pure red; a non-null value passed to the setter is used as is.
			if (text == null)
			{
				text = new InNameText();
				text.Height = 60.0;
				text.NumOrStep = 1.0;
				text.ColorRef = 255;
			}
			return text;
		}
		set
		{
			text = value;
		}
	}

	[Browsable(false)]
	public InNameCurve Curve { get; set; } = new InNameCurve();

	[Browsable(false)]
	[XmlElement("Font")]
	public LogFont NameFont { get; set; } = LogFont.Default;

	[Browsable(false)]
	[XmlElement("VirtualLine")]
	public CurveVirtureType CurveVirture
	{
		get
		{
			return _curveVirture;
		}
		set
		{
			_curveVirture = value;
		}
	}

	[Browsable(false)]
	[XmlElement("Wave")]
	public CurveWaveStyle CurveWave
	{
		get
		{
			return _curveWave;
		}
		set
		{
			_curveWave = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("字体")]
	[PropertyOrder(1)]
	[TypeConverter(typeof(FontPropertyConvert))]
	public Font TextFont
	{
		get
		{
			// NameFont is the stored form and is reconverted on every read, so _TextFont only
			// caches the last conversion and a change to NameFont shows up at once.
			_TextFont = LogFontConverter.convert(NameFont);
			return _TextFont;
		}
		set
		{
			_TextFont = value;
			// Converting back keeps the serialized Font element in step with the font edited in
			// the grid.
			NameFont = LogFontConverter.convert(_TextFont);
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("高度")]
	[PropertyOrder(2)]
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
	[DisplayName("步长 | 数目")]
	[PropertyOrder(3)]
	[TypeConverter(typeof(CurveNameLineTypeConverter))]
	public int InNameType
	{
		get
		{
			// Placement mode lives in bits 0x60000; ReOrderProperties treats 0x20000 as count mode
			// and anything else as step mode.
			return Style.Value & 0x60000;
		}
		set
		{
			// The old mode bits are cleared before the new ones are ORed in. A value with bits
			// outside the mask would set unrelated flags.
			Style.Value &= ~0x60000;
			Style.Value |= value;
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("数目")]
	[PropertyOrder(4)]
	[Range(1, 100)]
	[Browsable(true)]
	public int NameNum
	{
		get
		{
			// NumOrStep is a double shared with Step; the 0.0001 nudge stops float error from
			// truncating a whole count, e.g. 2.9999999 becomes (int)3.0000999 = 3, while a step of
			// 2.5 reads here as 2.
			return (int)(Text.NumOrStep + 0.0001);
		}
		set
		{
			// Zero and negative counts throw before NumOrStep is touched, so a rejected value
			// leaves the stored count or step unchanged.
			if (value <= 0)
			{
				throw new ArgumentOutOfRangeException("数目必须大于 0。");
			}
			Text.NumOrStep = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("步长")]
	[PropertyOrder(5)]
	[Range(0.01, double.MaxValue)]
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
			// Same rule as NameNum: a non-positive step throws and NumOrStep keeps its old value.
			if (value <= 0.0)
			{
				throw new ArgumentOutOfRangeException("步长必须大于 0。");
			}
			Text.NumOrStep = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t\t文字")]
	[DisplayName("偏移")]
	[PropertyOrder(6)]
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
	[PropertyOrder(7)]
	[Editor(typeof(PropertyEditorColor), typeof(UITypeEditor))]
	[TypeConverter(typeof(PropertyColorIndicatorConvert))]
	public Color TextColor
	{
		get
		{
			// ColorRef holds a Win32 color with red in the low byte, so the default 255 reads back
			// as red; ToWin32 drops any alpha.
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
	[PropertyOrder(8)]
	[TypeConverter(typeof(YesNoConverter))]
	public bool AutoDecrease
	{
		get
		{
			// One flag bit of Style.Value, independent of the mode and line-type bits.
			return (Style.Value & Constants.PLINE_IN_NAME_AUTO_DECREASE) != 0;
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
	[PropertyOrder(1)]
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
	[PropertyOrder(2)]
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
	[PropertyOrder(3)]
	[TypeConverter(typeof(CurveTypeConverter))]
	public CurveLineType CurveStyle
	{
		get
		{
			// Checked in this order, so when several style bits are set the first match wins; when
			// none is set the result is also Default.
			if (hasLineType(LineType.PLINE_ZERO))
			{
				return CurveLineType.Default;
			}
			else if (hasLineType(LineType.PLINE_NODRAW))
			{
				return CurveLineType.NoDraw;
			}
			else if (hasLineType(LineType.PLINE_CLOSE))
			{
				return CurveLineType.Close;
			}
			else if (hasLineType(LineType.PLINE_OFFSET))
			{
				return CurveLineType.Offset;
			}
			else if (hasLineType(LineType.PLINE_WAVE))
			{
				return CurveLineType.Wave;
			}
			return CurveLineType.Default;
		}
		set
		{
			// All five style bits are cleared first so that exactly one is set afterwards; an
			// unlisted enum value falls back to PLINE_ZERO, the same as Default.
			clearLineType(LineType.PLINE_ZERO);
			clearLineType(LineType.PLINE_NODRAW);
			clearLineType(LineType.PLINE_CLOSE);
			clearLineType(LineType.PLINE_OFFSET);
			clearLineType(LineType.PLINE_WAVE);
			if (value == CurveLineType.Default)
			{
				setLineType(LineType.PLINE_ZERO);
			}
			else if (value == CurveLineType.NoDraw)
			{
				setLineType(LineType.PLINE_NODRAW);
			}
			else if (value == CurveLineType.Close)
			{
				setLineType(LineType.PLINE_CLOSE);
			}
			else if (value == CurveLineType.Offset)
			{
				setLineType(LineType.PLINE_OFFSET);
			}
			else if (value == CurveLineType.Wave)
			{
				setLineType(LineType.PLINE_WAVE);
			}
			else
			{
				setLineType(LineType.PLINE_ZERO);
			}
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("线端")]
	[PropertyOrder(4)]
	[TypeConverter(typeof(CurveCapConverter))]
	public CurveCap CurveLineCap
	{
		get
		{
			// PLINE_SMOOTH_HEAD set means round caps; clear means square.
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
	[PropertyOrder(5)]
	[TypeConverter(typeof(CurveSmoothnessConverter))]
	public CurveSmoothness CurveSmoothness
	{
		get
		{
			// Bezier is tested first, so a value with both smoothing bits reads as Bezier; the
			// setter clears both and sets at most one, leaving both clear for None.
			if (hasLineType(LineType.PLINE_BEZIER))
			{
				return CurveSmoothness.Bezier;
			}
			return hasLineType(LineType.PLINE_SPLINE) ? CurveSmoothness.Spline : CurveSmoothness.None;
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
	[DisplayName("光滑步长")]
	[PropertyOrder(6)]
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

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("透明")]
	[PropertyOrder(7)]
	[TypeConverter(typeof(CurveAlphaModeConverter))]
	public CurveAlphaMode CurveAlphaMode
	{
		get
		{
			// Transparent outranks the alpha-value bit; None leaves both bits clear.
			if (hasLineType(LineType.PLINE_TRANSPARENT))
			{
				return CurveAlphaMode.Transparent;
			}
			return hasLineType(LineType.PLINE_TRANSPARENT_VALUE) ? CurveAlphaMode.Alphand : CurveAlphaMode.None;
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
	[DisplayName("充填")]
	[PropertyOrder(8)]
	[TypeConverter(typeof(YesNoConverter))]
	public bool IsFill
	{
		get
		{
			// Fill is one independent bit, so toggling it leaves the style, cap and smoothing bits
			// alone.
			return hasLineType(LineType.PLINE_SOLID);
		}
		set
		{
			if (value)
			{
				setLineType(LineType.PLINE_SOLID);
			}
			else
			{
				clearLineType(LineType.PLINE_SOLID);
			}
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("仅拐点处虚线")]
	[PropertyOrder(9)]
	[TypeConverter(typeof(YesNoConverter))]
	public bool OnlyNodeVirture
	{
		get
		{
			// These two properties read and write members of _curveVirture in place; the dash
			// string passes through unchanged.
			return _curveVirture.OnlyNodeVirture;
		}
		set
		{
			_curveVirture.OnlyNodeVirture = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("虚线 (有线长度 无线长度 ...)")]
	[PropertyOrder(10)]
	public string VirtureValues
	{
		get
		{
			return _curveVirture.VirtureValues;
		}
		set
		{
			_curveVirture.VirtureValues = value;
		}
	}

	[XmlIgnore]
	[Category("\t\t线属性")]
	[DisplayName("平行间距")]
	[PropertyOrder(11)]
	[TypeConverter(typeof(PropertyDoubleConverter))]
	public double LineOffset
	{
		get
		{
			return Curve.Offset;
		}
		set
		{
			Curve.Offset = value;
		}
	}

	[XmlIgnore]
	[Category("\t波浪线属性")]
	[DisplayName("周期")]
	[PropertyOrder(1)]
	[TypeConverter(typeof(PropertyDoubleConverter))]
	public double WaveT
	{
		get
		{
			return _curveWave.T;
		}
		set
		{
			_curveWave.T = value;
		}
	}

	[XmlIgnore]
	[Category("\t波浪线属性")]
	[DisplayName("振幅")]
	[PropertyOrder(2)]
	[TypeConverter(typeof(PropertyDoubleConverter))]
	public double WaveA
	{
		get
		{
			return _curveWave.A;
		}
		set
		{
			_curveWave.A = value;
		}
	}

	[XmlIgnore]
	[Category("\t波浪线属性")]
	[DisplayName("采样点数")]
	[PropertyOrder(3)]
	[TypeConverter(typeof(PropertyIntConverter))]
	public int WaveNum
	{
		get
		{
			return _curveWave.dnum;
		}
		set
		{
			_curveWave.dnum = value;
		}
	}

	[XmlIgnore]
	[Category("其它")]
	[DisplayName("小数位数")]
	[PropertyOrder(1)]
	[TypeConverter(typeof(PropertyIntConverter))]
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

	private const string TextProperty = "\t\t\t文字";

	private const string LineProperty = "\t\t线属性";

	private const string WaveProperty = "\t波浪线属性";

	private const string OtherProperty = "其它";

	private Font _TextFont;

	private InNameText text;

	private CurveVirtureType _curveVirture;

	private CurveWaveStyle _curveWave;

	public CurveInName()
	{
		TypeName = "线中心";
		// Wave defaults: period 30000, amplitude 20000 and 10 sample points.
		_curveWave.T = 30000.0;
		_curveWave.A = 20000.0;
		_curveWave.dnum = 10;
	}

	/// <summary>
	/// Drops one of the two inputs that share NumOrStep: in count mode Step is hidden, otherwise
	/// NameNum, so the grid shows only the one whose meaning is current.
	/// </summary>
	public override PropertyDescriptorCollection ReOrderProperties(PropertyDescriptorCollection properties)
	{
		PropertyDescriptor pd = null;
		if (InNameType == (int)LineType.PLINE_MARK_NAME_NUM)
		{
			pd = properties.Find("Step", true);
		}
		else
		{
			pd = properties.Find("NameNum", true);
		}
		// The result has Count - 1 slots and removal matches on DisplayName, so exactly one
		// descriptor may carry that display name; among the properties declared here, the NameNum
		// and Step names are unique.
		PropertyDescriptor[] objs = new PropertyDescriptor[properties.Count - 1];
		int i = 0;
		foreach (PropertyDescriptor p in properties)
		{
			if (!p.DisplayName.Equals(pd.DisplayName))
			{
				objs[i] = p;
				i++;
			}
		}
		// The second argument makes the returned collection read-only.
		return new PropertyDescriptorCollection(objs, true);
	}

	/// <summary>
	/// True when any bit of the mask is set in Style.Value.
	/// </summary>
	private bool hasLineType(LineType lineType)
	{
		return (Style.Value & (int)lineType) != 0;
	}

	/// <summary>
	/// Set and clear touch only the given bits, so the property setters combine them to switch one
	/// flag group without disturbing the others.
	/// </summary>
	private void setLineType(LineType lineType)
	{
		Style.Value |= (int)lineType;
	}

	private void clearLineType(LineType lineType)
	{
		Style.Value &= ~(int)lineType;
	}
}

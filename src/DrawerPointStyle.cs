/*
 * Holds a point's display style, made of a symbol, a label text and a Z-value text with a font
 * each, and shows it in a property grid through flat properties that read and write straight
 * through to Symbol, text and textZ. Label layout sits in the Style bit field of each PointText,
 * so the alignment, border, background and coordinate-lock properties mask and merge bits of one
 * int. The colour properties return PropertyColorNullable wrappers whose PropertyChanged handlers,
 * hooked in the constructor, push in-place edits back into Win32 colour ints. Each colour getter
 * unhooks its handler while it refreshes the wrapper. Only Name, the two LogFonts, Symbol, Text
 * and ZText reach XML, which SerialXml, DeserialXml and Clone round-trip.
 */
using EltaVikDrawLib;
using SigmaDrawerStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// Pairs a symbol name with the EltaVikXY it is looked up in, so the property grid's symbol
    /// editor gets both together. ToString returns the name, which is the text the grid displays.
    /// </summary>
    public class SymbolNameWrapper
    {
        EltaVikXY drawerGeo;
        public EltaVikXY DrawerGeo
        {
            get
            {
                return drawerGeo;
            }
            set
            {
                drawerGeo = value;
            }
        }

        /// <summary>
        /// 符号库名称
        /// </summary>
        public string SymbolName { get; set; } = string.Empty;

        public override string ToString()
        {
            return SymbolName;
        }


        /// <summary>
        /// True when either the EltaVikXY or the name is missing, because both are needed to
        /// resolve a symbol.
        /// </summary>
        public bool IsEmpty()
        {
            // An empty name counts as missing just like null, since string.IsNullOrEmpty tests
            // both.
            if (DrawerGeo == null || string.IsNullOrEmpty(this.SymbolName))
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Serialized as a HowToViewPoint element. Browsable(false) and XmlIgnore split the members:
    /// the grid sees the computed properties, and XML sees only the stored PointText, PointSymbol,
    /// LogFont and Name members.
    /// </summary>
    [XmlRoot(ElementName = "HowToViewPoint")]
    [TypeConverter(typeof(PropertySorter))]
    public class DrawerPointStyle
    {
        /// <summary>
        /// The four colour wrappers are hooked here once. Later setters copy into these same
        /// instances instead of replacing them, so the subscriptions hold for the object's
        /// lifetime. XmlSerializer also runs this constructor before it fills in elements, so a
        /// deserialized style gets the same wiring.
        /// </summary>
        public DrawerPointStyle()
        {
            // FixScale is set on both size holders before the grid first reads them. The TextSize
            // and ZSize getters overwrite only Width and Height, so the flag stays unless a setter
            // replaces the whole holder.
            this.textSize.FixScale = true;
            this.zSize.FixScale = true;
            // The text field has no initializer, so it is null here and every new instance gets
            // this default label style. textZ instead keeps the PointText created by its own field
            // initializer.
            if (text == null)
            {
                // Default label style 0x4C. It sets one bit inside the border field (0x3C0), one
                // inside the horizontal-alignment field (0x7) and one inside the vertical-alignment
                // field (0x38).
                text = new PointText() { Style = (int)(TextStyleFlags.frameNull | TextStyleFlags.alignRight | TextStyleFlags.alignTop) };
            }
            // Each handler forwards edits made on the wrapper objects the getters return. A grid
            // that changes HaveColor or ColorValue in place therefore updates the underlying
            // PointText or PointSymbol.
            this._BackColor.PropertyChanged += _BackColor_PropertyChanged;
            this._SymbolBackColor.PropertyChanged += _SymbolBackColor_PropertyChanged;
            this._SymbolForeColor.PropertyChanged += _SymbolForeColor_PropertyChanged;
            this._ZBackColor.PropertyChanged += _ZBackColor_PropertyChanged;
        }

        /// <summary>
        /// Mirrors the Z-value background wrapper into textZ: bit 0x800 of Style marks "background
        /// on" and BkColor holds the Win32 colour.
        /// </summary>
        private void _ZBackColor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the part that changed is written. Toggling HaveColor leaves a stored BkColor in
            // place, and picking a colour while HaveColor is false stores BkColor without turning
            // the background on.
            if (e.PropertyName.Equals("HaveColor"))
            {
                if (!_ZBackColor.HaveColor)
                {
                    textZ.Style &= ~(int)TextStyleFlags.backgroundColor;
                }
                else
                {
                    textZ.Style |= (int)TextStyleFlags.backgroundColor;
                }
            }
            else if (e.PropertyName.Equals("ColorValue"))
            {
                // ToWin32 puts red in the low byte, so Color.Red becomes 0x0000FF. Alpha is
                // dropped, so Transparent is stored like opaque white, 0xFFFFFF.
                textZ.BkColor = ColorTranslator.ToWin32(_ZBackColor.ColorValue);
            }
            else
            {
                // Any other property name, including an empty name meaning "everything changed",
                // resyncs both the flag and the colour.
                if (!_ZBackColor.HaveColor)
                {
                    textZ.Style &= ~(int)TextStyleFlags.backgroundColor;
                }
                else
                {
                    textZ.Style |= (int)TextStyleFlags.backgroundColor;
                }
                textZ.BkColor = ColorTranslator.ToWin32(_ZBackColor.ColorValue);
            }
        }

        /// <summary>
        /// Uses the same dispatch as the background handlers, but the on/off state goes to the
        /// separate integer EnableFrColor (1 or 0) instead of a Style bit. The SymbolForeColor
        /// getter reads that value back with == 1.
        /// </summary>
        private void _SymbolForeColor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("HaveColor"))
            {
                this.Symbol.EnableFrColor = this._SymbolForeColor.HaveColor ? 1 : 0;
            }
            else if (e.PropertyName.Equals("ColorValue"))
            {
                this.Symbol.FrColor = ColorTranslator.ToWin32(_SymbolForeColor.ColorValue);
            }
            else
            {
                this.Symbol.EnableFrColor = this._SymbolForeColor.HaveColor ? 1 : 0;
                this.Symbol.FrColor = ColorTranslator.ToWin32(_SymbolForeColor.ColorValue);
            }

        }

        /// <summary>
        /// Counterpart for the symbol background, writing EnableBkColor and BkColor. this.Symbol is
        /// read when the event fires, so after Symbol is replaced, for example by deserialization,
        /// edits go to the new PointSymbol.
        /// </summary>
        private void _SymbolBackColor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("HaveColor"))
            {
                this.Symbol.EnableBkColor = this._SymbolBackColor.HaveColor ? 1 : 0;
            }
            else if (e.PropertyName.Equals("ColorValue"))
            {
                this.Symbol.BkColor = ColorTranslator.ToWin32(_SymbolBackColor.ColorValue);
            }
            else
            {
                this.Symbol.EnableBkColor = this._SymbolBackColor.HaveColor ? 1 : 0;
                this.Symbol.BkColor = ColorTranslator.ToWin32(_SymbolBackColor.ColorValue);
            }
        }

        /// <summary>
        /// Drives the label text's backgroundColor bit in text.Style and text.BkColor. It reads
        /// this.text when the event fires, so it follows a PointText assigned through Text after
        /// construction.
        /// </summary>
        private void _BackColor_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("HaveColor"))
            {
                if (!this._BackColor.HaveColor)
                {
                    this.text.Style &= ~(int)TextStyleFlags.backgroundColor;
                }
                else
                {
                    this.text.Style |= (int)TextStyleFlags.backgroundColor;
                }
            }
            else if (e.PropertyName.Equals("ColorValue"))
            {
                this.text.BkColor = ColorTranslator.ToWin32(_BackColor.ColorValue);
            }
            else
            {
                if (!this._BackColor.HaveColor)
                {
                    this.text.Style &= ~(int)TextStyleFlags.backgroundColor;
                }
                else
                {
                    this.text.Style |= (int)TextStyleFlags.backgroundColor;
                }
                this.text.BkColor = ColorTranslator.ToWin32(_BackColor.ColorValue);
            }
        }

        Font textFont;
        /// <summary>
        /// The font is held as the LogFont FontStyle, which serializes as the Font element. Each
        /// read converts FontStyle through LogFontConverter, and textFont only keeps the last value
        /// handed out or assigned.
        /// </summary>
        [XmlIgnore]
        [Category("文本")]
        [DisplayName("字体")]
        [PropertyOrder(1)]
        [TypeConverter(typeof(FontPropertyConvert))]
        public Font TextFont
        {
            get
            {
                textFont = LogFontConverter.convert(this.FontStyle);
                return textFont;
            }
            set
            {
                textFont = value;
                this.FontStyle = LogFontConverter.convert(textFont);
            }
        }

        PropertySize textSize;
        /// <summary>
        /// Width and Height live in text. The holder is refreshed from them on every read and
        /// written back on every set, so text stays the one place the size is kept.
        /// </summary>
        [XmlIgnore]
        [Category("文本")]
        [DisplayName("尺寸")]
        [PropertyOrder(2)]
        [TypeConverter(typeof(PropertyScaleSizeConvert))]
        public PropertySize TextSize
        {
            get
            {
                textSize.Width = this.text.Width;
                textSize.Height = this.text.Height;
                return textSize;
            }
            set
            {
                this.textSize = value;
                this.text.Width = this.textSize.Width;
                this.text.Height = this.textSize.Height;
            }
        }

        double _TextAngle;
        /// <summary>
        /// Reads and writes text.Angle directly; _TextAngle only keeps the last value.
        /// </summary>
        [XmlIgnore]
        [Category("文本")]
        [DisplayName("角度")]
        [PropertyOrder(3)]
        public double TextAngle
        {
            get
            {
                _TextAngle = this.text.Angle;
                return _TextAngle;
            }
            set
            {
                this._TextAngle = value;
                this.text.Angle = _TextAngle;
            }
        }

        [XmlIgnore]
        [Category("文本")]
        [DisplayName("偏移")]
        [PropertyOrder(4)]
        public PropertyPoint Offset
        {
            get
            {
                return this.text.Delt;
            }
            set
            {
                this.text.Delt = value;
            }
        }

        int _AlignHorizion = 0;
        /// <summary>
        /// Masks the horizontal field out of text.Style and writes back by clearing it, then ORing.
        /// With the default Style 0x4C the getter yields 0x4C &amp; 0x7 = 0x4. Setting 0x1 gives
        /// (0x4C &amp; ~0x7) | 0x1 = 0x49, leaving the vertical and border bits unchanged. The
        /// value is ORed unmasked, so it has to lie inside alignAllPosition or it alters other
        /// fields.
        /// </summary>
        [XmlIgnore]
        [Category("文本")]
        [DisplayName("水平对齐")]
        [PropertyOrder(5)]
        [TypeConverter(typeof(Converter.AlignHorizionConverter))]
        public int AlignHorizion 
        {
            get
            {
                _AlignHorizion = this.text.Style & (int)TextStyleFlags.alignAllPosition;
                return _AlignHorizion;
            }
            set
            {
                _AlignHorizion = value;
                this.text.Style &= ~(int)TextStyleFlags.alignAllPosition;
                this.text.Style |= _AlignHorizion;
            }
        }

        int _AlignVertical = 0;
        /// <summary>
        /// Uses the same clear-and-OR on the vertical field. The value keeps its shifted position:
        /// the default 0x4C reads 0x4C &amp; 0x38 = 0x8, not 1, and a setter value needs the same
        /// shifted form.
        /// </summary>
        [XmlIgnore]
        [Category("文本")]
        [DisplayName("垂直对齐")]
        [PropertyOrder(6)]
        [TypeConverter(typeof(Converter.AlignVerticalConverter))]
        public int AlignVertical
        {
            get
            {
                _AlignVertical = this.text.Style & (int)TextStyleFlags.alignAllV;
                return _AlignVertical;
            }
            set
            {
                _AlignVertical = value;
                this.text.Style &= ~(int)TextStyleFlags.alignAllV;
                this.text.Style |= _AlignVertical;
            }
        }

        int _BorderType = 0;
        /// <summary>
        /// With the default Style 0x4C this reads 0x40. The setter ORs its value unmasked, like the
        /// alignment setters.
        /// </summary>
        [XmlIgnore]
        [Category("文本")]
        [DisplayName("文字边框")]
        [PropertyOrder(7)]
        [TypeConverter(typeof(Converter.BorderTypeConverter))]
        public int BorderType 
        {
            get
            {
                // The border type is bits 6–9 (mask 0x3C0) and is stored already shifted, as in
                // 0x40. Clearing with ~frameAll zeroes exactly these four bits.
                _BorderType = this.text.Style & (int)TextStyleFlags.frameAll;
                return _BorderType;
            }
            set
            {
                _BorderType = value;
                this.text.Style &= ~(int)TextStyleFlags.frameAll;
                this.text.Style |= _BorderType;
            }
        }

        Nullable<Color> _ForeColor = null;
        /// <summary>
        /// The label colour has no on/off flag. FromWin32 always yields an opaque Color, so the
        /// getter never returns null. Assigning null reaches .Value and throws
        /// InvalidOperationException, and any alpha in an assigned colour is dropped by ToWin32.
        /// </summary>
        [XmlIgnore]
        [Category("文本")]
        [DisplayName("前景色")]
        [PropertyOrder(8)]
        [TypeConverter(typeof(PropertyColorIndicatorConvert))]
        [Editor(typeof(PropertyEditorColor), typeof(System.Drawing.Design.UITypeEditor))]
        public Nullable<Color> ForeColor
        {
            get
            {
                _ForeColor = ColorTranslator.FromWin32(this.text.FrColor);
                return _ForeColor;
            }
            set
            {
                _ForeColor = value;
                this.text.FrColor = ColorTranslator.ToWin32(_ForeColor.Value);
            }
        }

        PropertyColorNullable _BackColor = new PropertyColorNullable();
        [XmlIgnore]
        [Category("文本")]
        [DisplayName("背景颜色")]
        [PropertyOrder(9)]
        [TypeConverter(typeof(PropertyColorNullable.PropertyColorNullableConvert))]
        public PropertyColorNullable BackColor
        {
            get
            {
                // The wrapper is refreshed from Style bit 0x800 and BkColor on each read. When the
                // bit is clear, ColorValue keeps whatever it last held. _BackColor_PropertyChanged is
                // off meanwhile, so a BkColor that no Color gives back unchanged is not rewritten.
                this._BackColor.PropertyChanged -= _BackColor_PropertyChanged;
                // The handler is added back after the catch, so a traced exception still leaves it
                // subscribed once.
                try
                {
                    if ((this.text.Style & (int)TextStyleFlags.backgroundColor) != 0)
                    {
                        this._BackColor.HaveColor = true;
                        this._BackColor.ColorValue = ColorTranslator.FromWin32(this.text.BkColor);
                    }
                    else
                    {
                        this._BackColor.HaveColor = false;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                this._BackColor.PropertyChanged += _BackColor_PropertyChanged;
                return _BackColor;
            }
            set
            {
                // Fields are copied into the existing wrapper instead of replacing it, so the
                // constructor's handler stays on the instance the getter hands out. The Style bit
                // and BkColor are then written here directly, so the stored result is the same
                // whether or not the wrapper raises PropertyChanged. BkColor is written even when
                // HaveColor is false.
                this._BackColor.HaveColor = value.HaveColor;
                this._BackColor.ColorValue = value.ColorValue;
                if (!value.HaveColor)
                {
                    this.text.Style &= ~(int)TextStyleFlags.backgroundColor;
                }
                else
                {
                    this.text.Style |= (int)TextStyleFlags.backgroundColor;
                }
                this.text.BkColor = ColorTranslator.ToWin32(_BackColor.ColorValue);
            }
        }

        [XmlIgnore]
        [Category("文本")]
        [DisplayName("小数位数")]
        [PropertyOrder(10)]
        [TypeConverter(typeof(PropertyIntConverter))]
        public int DecimalName
        {
            get
            {
                return this.text.DecimalName;
            }
            set
            {
                this.text.DecimalName = value;
            }
        }

        string _SymbolName;
        /// <summary>
        /// Hidden from the grid and from XML. The name itself lives in Symbol.Name, which
        /// serializes with the Symbol element, and SymbolEditor edits the same value.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public string SymbolName
        {
            get
            {
                _SymbolName = Symbol.Name;
                return _SymbolName;
            }
            set
            {
                _SymbolName = value;
                Symbol.Name = _SymbolName;
            }
        }


        [Browsable(false)]
        [XmlElement("Font")]
        public LogFont FontStyle { get; set; } = LogFont.Default;
        /// <summary>
        /// Not serialized, so SerialXml, DeserialXml and Clone all leave it null. Nothing in this
        /// class assigns it apart from the initializer. It has to be set from outside for
        /// SymbolEditor to pass a non-null DrawerGeo to the editor.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public EltaVikXY Geo { get; set; } = null;

        [Browsable(false)]
        [XmlAttribute("Name")]
        public string Name { get; set; }
        [Browsable(false)]
        [XmlElement("Symbol")]
        public PointSymbol Symbol { get; set; } = new PointSymbol();

        PointText text;
        /// <summary>
        /// XmlSerializer assigns a deserialized Text element through this setter, replacing the
        /// constructor's default. When the element is absent, the default stays.
        /// </summary>
        [Browsable(false)]
        [XmlElement("Text")]
        public PointText Text
        {
            get
            {
                if (text == null)
                {
                    text = new PointText() { Style = (int)(TextStyleFlags.frameNull | TextStyleFlags.alignRight | TextStyleFlags.alignTop) };
                }
                return text;
            }
            set
            {
                text = value;
            }
        }

        PointText textZ = new PointText();
        /// <summary>
        /// Serialized as ZText. The null fallback builds the same default Style as text, but the
        /// field initializer uses a plain new PointText(), so a fresh instance starts with
        /// PointText's own default Style.
        /// </summary>
        [Browsable(false)]
        [XmlElement("ZText")]
        public PointText TextZ
        {
            get
            {
                if (textZ == null)
                {
                    textZ = new PointText() { Style = (int)(TextStyleFlags.frameNull | TextStyleFlags.alignRight | TextStyleFlags.alignTop) };
                }
                return textZ;
            }
            set
            {
                textZ = value;
            }
        }
        [Browsable(false)]
        [XmlElement("ZFont")]
        public LogFont FontStyleZ { get; set; } = LogFont.Default;

        SymbolNameWrapper symbolEditor = new SymbolNameWrapper();
        /// <summary>
        /// Every read refreshes the cached wrapper with the current Geo and Symbol.Name, with null
        /// shown as empty, so the editor gets both. The setter keeps the assigned wrapper but
        /// overwrites its DrawerGeo with this style's Geo. Only the name flows back, into
        /// Symbol.Name.
        /// </summary>
        [XmlIgnore]
        [Category("符号")]
        [DisplayName("名称")]
        [PropertyOrder(1)]
        [Editor("EltaVik.SigmaDrawerStyle.PropertyEditorSymbol, EltaVik.SigmaDrawerStyle", typeof(System.Drawing.Design.UITypeEditor))]
        public SymbolNameWrapper SymbolEditor 
        {
            get 
            {
                symbolEditor.DrawerGeo = this.Geo;
                symbolEditor.SymbolName = this.Symbol.Name == null ? string.Empty : this.Symbol.Name;
                return symbolEditor;
            }

            set
            {
                symbolEditor = value;
                symbolEditor.DrawerGeo = this.Geo;
                this.Symbol.Name = symbolEditor.SymbolName;
            }
        }

        SizeF _SymbolSize;
        /// <summary>
        /// The getter casts Symbol.Width and Height to float for SizeF, so a round trip through the
        /// grid keeps only float precision.
        /// </summary>
        [XmlIgnore]
        [Category("符号")]
        [DisplayName("尺寸")]
        [PropertyOrder(2)]
        [TypeConverter(typeof(PropertySizeConvert))]
        public SizeF SymbolSize
        {
            get
            {
                _SymbolSize = new SizeF() { Width = (float)Symbol.Width, Height = (float)Symbol.Height };
                return _SymbolSize;
            }
            set
            {
                _SymbolSize = value;
                Symbol.Width = _SymbolSize.Width;
                Symbol.Height = _SymbolSize.Height;
            }
        }

        double _SymbolAngle;
        [XmlIgnore]
        [Category("符号")]
        [DisplayName("角度")]
        [PropertyOrder(3)]
        public double SymbolAngle
        {
            get
            {
                _SymbolAngle = Symbol.Angle;
                return _SymbolAngle;
            }
            set
            {
                _SymbolAngle = value;
                Symbol.Angle = _SymbolAngle;
            }
        }
        PropertyColorNullable _SymbolBackColor = new PropertyColorNullable();
        [XmlIgnore]
        [Browsable(true)]
        [Category("符号")]
        [DisplayName("符号背景")]
        [Description("统一显示符号背景色")]
        [ReadOnly(false)]
        [PropertyOrder(4)]
        [TypeConverter(typeof(PropertyColorNullable.PropertyColorNullableConvert))]
        public PropertyColorNullable SymbolBackColor
        {
            get
            {
                // A stored value above 0xFFFFFF has bits beyond 24-bit BGR set and is shown as
                // Transparent instead of being converted. The enabled flag is read separately from
                // EnableBkColor == 1. Filling the wrapper is no edit, so its handler is off meanwhile
                // and the stored values stay as they are.
                _SymbolBackColor.PropertyChanged -= _SymbolBackColor_PropertyChanged;
                if (Symbol.BkColor > 0xFFFFFF)
                {
                    _SymbolBackColor.ColorValue = Color.Transparent;
                }
                else
                {
                    _SymbolBackColor.ColorValue = ColorTranslator.FromWin32(this.Symbol.BkColor);
                }
                _SymbolBackColor.HaveColor = (this.Symbol.EnableBkColor == 1);
                _SymbolBackColor.PropertyChanged += _SymbolBackColor_PropertyChanged;
                return _SymbolBackColor;
            }
            set
            {
                // Copies into the existing wrapper as BackColor does, then writes both Symbol
                // fields directly. For example, HaveColor true with Color.Red stores EnableBkColor
                // 1 and BkColor 0x0000FF.
                _SymbolBackColor.ColorValue = value.ColorValue;
                _SymbolBackColor.HaveColor = value.HaveColor;
                this.Symbol.EnableBkColor = _SymbolBackColor.HaveColor ? 1 : 0;
                this.Symbol.BkColor = ColorTranslator.ToWin32(_SymbolBackColor.ColorValue);
            }
        }

        PropertyColorNullable _SymbolForeColor = new PropertyColorNullable();
        [XmlIgnore]
        [Browsable(true)]
        [Category("符号")]
        [DisplayName("符号前景")]
        [Description("统一显示符号前景色")]
        [ReadOnly(false)]
        [PropertyOrder(5)]
        [TypeConverter(typeof(PropertyColorNullable.PropertyColorNullableConvert))]
        public PropertyColorNullable SymbolForeColor
        {
            get
            {
                _SymbolForeColor.PropertyChanged -= _SymbolForeColor_PropertyChanged;
                // Refreshes the same way as SymbolBackColor, from FrColor and EnableFrColor. An
                // FrColor such as 0x1000000, above 0xFFFFFF, shows as Transparent.
                if (Symbol.FrColor > 0xFFFFFF)
                {
                    _SymbolForeColor.ColorValue = Color.Transparent;
                }
                else
                {
                    _SymbolForeColor.ColorValue = ColorTranslator.FromWin32(this.Symbol.FrColor);
                }
                _SymbolForeColor.HaveColor = (this.Symbol.EnableFrColor == 1);
                _SymbolForeColor.PropertyChanged += _SymbolForeColor_PropertyChanged;
                return _SymbolForeColor;
            }
            set
            {
                _SymbolForeColor.ColorValue = value.ColorValue;
                _SymbolForeColor.HaveColor = value.HaveColor;
                this.Symbol.EnableFrColor = _SymbolForeColor.HaveColor ? 1 : 0;
                this.Symbol.FrColor = ColorTranslator.ToWin32(_SymbolForeColor.ColorValue);
            }
        }

        bool _CanMoveCoordinate = false;
        /// <summary>
        /// Has no Category attribute, so the grid shows it under its default category. A default
        /// label (Style 0x4C) has the lock bit clear and reads true. Setting false ORs
        /// noCanMoveCoor into text.Style and true clears it, with other bits untouched. textZ.Style
        /// is not involved.
        /// </summary>
        [XmlIgnore]
        [DisplayName("坐标可移动")]
        [TypeConverter(typeof(Converter.YesNoConverter))]
        public bool CanMoveCoordinate 
        {
            get
            {
                // Bit 0x1000 of text.Style is inverted here: a clear bit means the coordinate can
                // move, and a set bit locks it.
                var locked = this.text.Style & (int)TextStyleFlags.noCanMoveCoor;
                _CanMoveCoordinate = locked == 0;
                return _CanMoveCoordinate;
            }
            set
            {
                _CanMoveCoordinate = value;
                if (_CanMoveCoordinate)
                {
                    this.text.Style &= ~(int)TextStyleFlags.noCanMoveCoor;
                }
                else
                {
                    this.text.Style |= (int)TextStyleFlags.noCanMoveCoor;
                }
            }
        }

        Font textZFont;
        /// <summary>
        /// Z-value font, kept like TextFont but in FontStyleZ, which serializes as the ZFont
        /// element.
        /// </summary>
        [XmlIgnore]
        [Category("Z值")]
        [DisplayName("字体")]
        [PropertyOrder(1)]
        [TypeConverter(typeof(FontPropertyConvert))]
        public Font TextZFont
        {
            get
            {
                textZFont = LogFontConverter.convert(this.FontStyleZ);
                return textZFont;
            }
            set
            {
                textZFont = value;
                this.FontStyleZ = LogFontConverter.convert(textZFont);
            }
        }
        private PropertySize zSize;
        /// <summary>
        /// Uses the TextSize scheme against textZ; zSize gets FixScale in the constructor.
        /// </summary>
        [XmlIgnore]
        [Category("Z值")]
        [DisplayName("尺寸")]
        [PropertyOrder(2)]
        [TypeConverter(typeof(PropertyScaleSizeConvert))]
        public PropertySize ZSize
        {
            get
            {
                zSize.Width = this.textZ.Width;
                zSize.Height = this.textZ.Height;
                return zSize;
            }
            set
            {
                this.zSize = value;
                this.textZ.Width = this.zSize.Width;
                this.textZ.Height = this.zSize.Height;
            }
        }

        double _ZAngle;
        [XmlIgnore]
        [Category("Z值")]
        [DisplayName("角度")]
        [PropertyOrder(3)]
        public double ZAngle
        {
            get
            {
                _ZAngle = this.textZ.Angle;
                return _ZAngle;
            }
            set
            {
                this._ZAngle = value;
                this.textZ.Angle = _ZAngle;
            }
        }

        [XmlIgnore]
        [Category("Z值")]
        [DisplayName("偏移")]
        [PropertyOrder(4)]
        public PropertyPoint ZOffset
        {
            get
            {
                return this.textZ.Delt;
            }
            set
            {
                this.textZ.Delt = value;
            }
        }

        int _ZAlignHorizion = 0;
        /// <summary>
        /// Uses the same clear-and-OR as AlignHorizion but on textZ.Style, so label and Z-value
        /// text are aligned independently.
        /// </summary>
        [XmlIgnore]
        [Category("Z值")]
        [DisplayName("水平对齐")]
        [PropertyOrder(5)]
        [TypeConverter(typeof(Converter.AlignHorizionConverter))]
        public int ZAlignHorizion
        {
            get
            {
                _ZAlignHorizion = this.textZ.Style & (int)TextStyleFlags.alignAllPosition;
                return _ZAlignHorizion;
            }
            set
            {
                _ZAlignHorizion = value;
                this.textZ.Style &= ~(int)TextStyleFlags.alignAllPosition;
                this.textZ.Style |= _ZAlignHorizion;
            }
        }

        int _ZAlignVertical = 0;
        [XmlIgnore]
        [Category("Z值")]
        [DisplayName("垂直对齐")]
        [PropertyOrder(6)]
        [TypeConverter(typeof(Converter.AlignVerticalConverter))]
        public int ZAlignVertical
        {
            get
            {
                _ZAlignVertical = this.textZ.Style & (int)TextStyleFlags.alignAllV;
                return _ZAlignVertical;
            }
            set
            {
                _ZAlignVertical = value;
                this.textZ.Style &= ~(int)TextStyleFlags.alignAllV;
                this.textZ.Style |= _ZAlignVertical;
            }
        }

        int _ZBorderType = 0;
        /// <summary>
        /// Reads and writes the border field of textZ.Style the same way BorderType does for text.
        /// </summary>
        [XmlIgnore]
        [Category("Z值")]
        [DisplayName("文字边框")]
        [PropertyOrder(7)]
        [TypeConverter(typeof(Converter.BorderTypeConverter))]
        public int ZBorderType
        {
            get
            {
                _ZBorderType = this.textZ.Style & (int)TextStyleFlags.frameAll;
                return _ZBorderType;
            }
            set
            {
                _ZBorderType = value;
                this.textZ.Style &= ~(int)TextStyleFlags.frameAll;
                this.textZ.Style |= _ZBorderType;
            }
        }

        Nullable<Color> _ZForeColor = null;
        /// <summary>
        /// Works like ForeColor, against textZ.FrColor, including the exception when null is
        /// assigned.
        /// </summary>
        [XmlIgnore]
        [Category("Z值")]
        [DisplayName("前景色")]
        [PropertyOrder(8)]
        [Editor(typeof(PropertyEditorColor), typeof(System.Drawing.Design.UITypeEditor))]
        public Nullable<Color> ZForeColor
        {
            get
            {
                _ZForeColor = ColorTranslator.FromWin32(this.textZ.FrColor);
                return _ZForeColor;
            }
            set
            {
                _ZForeColor = value;
                this.textZ.FrColor = ColorTranslator.ToWin32(_ZForeColor.Value);
            }
        }

        PropertyColorNullable _ZBackColor = new PropertyColorNullable();
        [XmlIgnore]
        [Category("Z值")]
        [DisplayName("Z值背景")]
        [PropertyOrder(9)]
        [TypeConverter(typeof(PropertyColorNullable.PropertyColorNullableConvert))]
        public PropertyColorNullable ZBackColor
        {
            get
            {
                // Filled like BackColor, with its handler off.
                this._ZBackColor.PropertyChanged -= _ZBackColor_PropertyChanged;
                try
                {
                    if ((this.textZ.Style & (int)TextStyleFlags.backgroundColor) != 0)
                    {
                        this._ZBackColor.HaveColor = true;
                        this._ZBackColor.ColorValue = ColorTranslator.FromWin32(this.textZ.BkColor);
                    }
                    else
                    {
                        this._ZBackColor.HaveColor = false;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
                this._ZBackColor.PropertyChanged += _ZBackColor_PropertyChanged;
                return _ZBackColor;
            }
            set
            {
                // Copies into the wrapper and writes directly, as BackColor does, but into
                // textZ.Style and textZ.BkColor.
                this._ZBackColor.HaveColor = value.HaveColor;
                this._ZBackColor.ColorValue = value.ColorValue;
                if (!value.HaveColor)
                {
                    this.textZ.Style &= ~(int)TextStyleFlags.backgroundColor;
                }
                else
                {
                    this.textZ.Style |= (int)TextStyleFlags.backgroundColor;
                }
                this.textZ.BkColor = ColorTranslator.ToWin32(_ZBackColor.ColorValue);
            }
        }

        private List<string> categorys = new List<string>()
        {
            "文本", "符号", "Z值", "杂项"
        };

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns></returns>
        public string SerialXml()
        {
            // Any failure is traced and returned as an empty string, never thrown.
            try
            {
                // Sets a four-space indent, CRLF line ends and no XML declaration, so the output
                // is a bare HowToViewPoint element.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "    ";
                settings.NewLineChars = "\r\n";
                // Encoding.Default encodes here and decodes below, so the bytes round-trip. A
                // preamble written by the writer survives GetString as U+FEFF and is trimmed off.
                settings.Encoding = Encoding.Default;
                settings.OmitXmlDeclaration = true;
                using (var ms = new MemoryStream())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(ms, settings))
                    {
                        //不生成默认命名空间
                        XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();//创建命名空间对象
                        xsn.Add(string.Empty, string.Empty);//添加前缀和命名空间的键值对(注意这个对应关系)
                        // Serializes the runtime type, so a subclass's extra public members are
                        // written as well.
                        XmlSerializer xmlSer = new XmlSerializer(this.GetType());
                        xmlSer.Serialize(xmlWriter, this, xsn);
                    }
                    // The writer is disposed, which flushes it, before the buffer is read.
                    ms.Position = 0;
                    return Encoding.Default.GetString(ms.ToArray()).TrimStart('\uFEFF');
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns a new instance and leaves this one unchanged; this instance only supplies the
        /// runtime type. The as cast yields null if the XML produces anything that is not a
        /// DrawerPointStyle. Malformed or empty XML makes Deserialize throw
        /// InvalidOperationException, and a null string throws from TrimStart.
        /// </summary>
        public virtual DrawerPointStyle DeserialXml(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            // A byte-order mark that Encoding.Default may have left at the start is not XML.
            using (StringReader sr = new StringReader(xml.TrimStart('\uFEFF')))
            {
                return serializer.Deserialize(sr) as DrawerPointStyle;
            }
        }
        /// <summary>
        /// Makes a deep copy by XML round trip, so only serialized members carry over. Geo is null
        /// in the copy, and grid values are rebuilt from the copied PointText, PointSymbol and
        /// LogFonts. If SerialXml fails it returns an empty string, which DeserialXml then rejects
        /// with an exception.
        /// </summary>
        public DrawerPointStyle Clone()
        {
            return DeserialXml(SerialXml());
        }
    }
}

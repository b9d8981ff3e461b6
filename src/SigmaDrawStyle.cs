/*
 * Holds the editable settings of a scale bar and of two grid overlays, laid out for a property
 * grid through Category, DisplayName, Browsable, Editor and TypeConverter attributes. Each
 * property setter other than PropertyParent stores the value in its backing field and then calls
 * the change interface given to the owning object's constructor, so edits reach the drawing side
 * at once. A null interface makes those setters throw NullReferenceException. The point, step,
 * coefficient and range classes are built with their parent's interface, so editing an expanded
 * sub-property fires the same callback as replacing the whole object. FillData copies settings out
 * into flat data records, and SetData and GetData load them back in.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using EltaVikDrawLib;

namespace EltaVik.SigmaDrawerStyle
{
    #region 比例尺
    /// <summary>
    /// Scale-bar settings. Each setter forwards its new value to its own method of
    /// IProportionPropertyChange, in the form the drawing side takes: enums go as ints and colours
    /// as three byte channels.
    /// </summary>
    public class ProportionProperty
    {
        /// <summary>
        /// The numeric values of SHOWMODE, ALIGN and ALONE are what cross to the data record and
        /// the change callbacks, so renumbering or reordering members changes what the other side
        /// receives.
        /// </summary>
        public enum SHOWMODE { 普通式 = 0, 现代式 = 1, 流行式 = 2 }
        
        public enum ALIGN { 左对齐  = 0, 水平居中 = 1, 右对齐 =2}

        public enum ALONE { 否 = 0, 是= 1}

        /// <summary>
        /// Target of every setter's notification. It can be replaced through PropertyParent, which
        /// Browsable(false) keeps out of the property grid.
        /// </summary>
        IProportionPropertyChange iChange;
        [Browsable(false)]
        public IProportionPropertyChange PropertyParent
        {
            set
            {
                iChange = value;
            }
            get { return iChange; }
        }
        /// <summary>
        /// Defaults are written to the fields, not through the properties, so building the object
        /// fires no callbacks. xCoord, yCoord, scaleHeight, textHeight and textWidth stay 0, and
        /// proportionUnit stays null, until SetData or a setter assigns them.
        /// </summary>
        public ProportionProperty(IProportionPropertyChange iChange)
        {
            this.iChange = iChange;
            this.scale = 100;
            this.number = 5;
            this.textScale = 1;
            this.align = ALIGN.水平居中;
            this.textHeightAlone = ALONE.否;
            this.color = Color.Black;
            this.showMode = SHOWMODE.流行式;
        }

        /// <summary>
        /// Copies the current settings into the caller's record; ref lets the writes reach the
        /// caller's variable even if ProportionData is a value type. Enums go out as their int
        /// values, e.g. the default ShowMode 流行式 becomes 2 and ALIGN 水平居中 becomes 1.
        /// </summary>
        public void FillData(ref ProportionData data)
        {
            data.x = xCoord;
            data.y = yCoord;
            data.ScaleLength = scale;
            data.ScaleHeight = scaleHeight;
            data.ViewMode = (int)showMode; 
            UnitConverter uc = new UnitConverter();
            // The unit string is turned into an int by the same UnitConverter the ProportionUnit
            // property uses in the grid; SetData runs the reverse through ConvertFrom.
            data.Unit = (int)uc.ConvertTo(proportionUnit, typeof(int));
            data.num = number;
            // Only the red, green and blue channels are stored, so the colour's alpha is not
            // carried into the record.
            data.ColorR = color.R;
            data.ColorG = color.G;
            data.ColorB = color.B;
            data.TextScale = textScale;
            data.TextAlign = (int)align;
            data.TextHeight = textHeight;
            data.TextWidth = textWidth;

        }

        /// <summary>
        /// Reverse of FillData, writing straight to the fields so no change callbacks fire while
        /// loading. Ints are cast to enums without a range check, so a ViewMode of 7 yields a
        /// SHOWMODE value with no named member.
        /// </summary>
        public void SetData(ProportionData data)
        {
            this.xCoord = data.x;
            this.yCoord = data.y;
            this.scale = data.ScaleLength;
            this.scaleHeight = data.ScaleHeight;
            this.showMode = (SHOWMODE)data.ViewMode;
            UnitConverter uc = new UnitConverter();
            this.proportionUnit = (string)uc.ConvertFrom(data.Unit);
            this.number = data.num;
            // The three-argument Color.FromArgb gives an opaque colour, alpha 255, and throws
            // ArgumentException if a channel lies outside 0–255; e.g. 255, 0, 0 gives opaque red.
            this.color = Color.FromArgb(data.ColorR, data.ColorG, data.ColorB);
            this.textScale = data.TextScale;
            this.align = (ALIGN)data.TextAlign;
            this.textHeight = data.TextHeight;
            this.textWidth = data.TextWidth;
        }

        /// <summary>
        /// Moves the bar without notifying the change interface, unlike the XCoord and YCoord
        /// setters.
        /// </summary>
        public void SetXY(double x,double y)
        {
            this.xCoord = x;
            this.yCoord = y;
        }
        double xCoord;
        double yCoord;

        /// <summary>
        /// Leading tabs in Category and DisplayName strings do not show but take part in the
        /// property grid's sort by name; under ordinal comparison a name with more leading tabs
        /// sorts before one with fewer.
        /// </summary>
        [Category("\t坐标")]
        [DisplayName("\t\t\t\t\t\tX")]
        [Browsable(false)]
        public double XCoord
        {
            get
            {
                return this.xCoord;
            }
            set
            {
                this.xCoord = value;
                // Both coordinates are sent on every change, so setting X alone still reports the
                // current Y.
                iChange.ChangeCoordinate(xCoord, yCoord);
            }
        }
        [Category("\t坐标")]
        [DisplayName("\t\t\t\t\t\tY")]
        [Browsable(false)]
        public double YCoord
        {
            get
            {
                return this.yCoord;
            }
            set
            {
                this.yCoord = value;
                iChange.ChangeCoordinate(xCoord, yCoord);
            }
        }
        double scale;

        [Category("\t基本属性")]
        [DisplayName("\t\t\t\t\t\t刻度间隔")]
        public double Scale
        {
            get
            {
                return scale;
            }
            set
            {
                this.scale = value;
                // The callback receives the raw value with no range check, so 0 or a negative
                // interval is passed on unchanged.
                iChange.ChangeScale(scale);
            }
        }

        SHOWMODE showMode;

        [Category("\t基本属性")]
        [DisplayName("\t\t\t\t\t\t显示模式")]
        public SHOWMODE ShowMode1
        {
            get
            {
                return showMode;
            }
            set
            {
                this.showMode = value;
                iChange.ChangeShowMode((int)showMode);
            }
        }


        string proportionUnit;

        [Category("\t基本属性")]
        [TypeConverterAttribute(typeof(UnitConverter))]
        [DisplayName("\t\t\t\t\t\t单位")]
        public string ProportionUnit
        {
            get
            {
                return proportionUnit;
            }
            set
            {
                // The string is stored as given even when it is not in UnitConverter.Units, so the
                // getter can return a unit whose reported index was 0.
                this.proportionUnit = value;

                // The callback gets the unit's position in UnitConverter.Units rather than the
                // string itself. A value missing from that array falls back to index 0, the first
                // listed unit.
                int index = Array.IndexOf(UnitConverter.Units, value);
                if (index == -1)
                {
                    index = 0;
                }
                iChange.ChangeUnit(index);
            }
        }
        double scaleHeight;

        [Category("\t基本属性")]
        [DisplayName("\t\t\t\t\t\t高度")]
        public double ScaleHeight
        {
            get
            {
                return scaleHeight;
            }
            set
            {
                this.scaleHeight = value;
                iChange.ChangeScaleHeight(scaleHeight);
            }
        }
        int number;

        [Category("\t基本属性")]
        [DisplayName("\t\t\t\t\t\t个数")]
        public int Number
        {
            get
            {
                return number;
            }
            set
            {
                this.number = value;
                iChange.ChangeNumber(number);
            }
        }
        Color color;
        [Category("\t基本属性")]
        [DisplayName("\t\t\t\t\t\t颜色")]
        [Editor(typeof(PropertyEditorColor),typeof(System.Drawing.Design.UITypeEditor))]
        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
                // Alpha is dropped here as well; the callback receives only R, G and B.
                iChange.ChangeColor(color.R, color.G, color.B);
            }
        }
        double textScale;

        [Category("\t文本属性")]
        [DisplayName("\t\t\t\t\t\t文本比例")]
        public double TextScale
        {
            get
            {
                return textScale;
            }
            set
            {
                textScale = value;
                iChange.ChangeTextScale(textScale);
            }
        }

        ALIGN align;

        [Category("\t文本属性")]
        [DisplayName("\t\t\t\t\t\t水平对齐")]
        public ALIGN Aligin
        {
            get
            {
                return align;
            }
            set
            {
                this.align = value;
                iChange.ChangeAlign((int)align);
            }
        }

        double textHeight;
        [Category("\t文本属性")]
        [DisplayName("\t\t\t\t\t\t文字高度")]
        public double TextHeight
        {
            get
            {
                return textHeight;
            }
            set
            {
                this.textHeight = value;
                // Width follows height at a fixed ratio of 0.4, e.g. height 5 sets textWidth to 2.
                // Only ChangeTextHeight fires here, not ChangeTextWidth.
                textWidth = textHeight * 0.4;
                iChange.ChangeTextHeight(textHeight);
            }
        }

        double textWidth;
        [Category("\t文本属性")]
        [DisplayName("\t\t\t\t\t\t文字宽度")]
        [Browsable(false)]
        public double TextWidth
        {
            // The getter derives its result from TextHeight instead of reading textWidth, so with
            // height 5 it returns 2 whatever the setter below last stored. FillData, by contrast,
            // reads the textWidth field.
            get { return TextHeight*0.4; }
            set
            {
                this.textWidth = value;
                iChange.ChangeTextWidth(textWidth);
            }
        }

        ALONE textHeightAlone;
        [Category("\t文本属性")]
        [DisplayName("\t\t\t\t\t\t宽度可单独调整")]
        [Browsable(false)]
        public ALONE TextHeightAlone
        {
            get
            {
                return textHeightAlone;
            }
            set
            {
                textHeightAlone = value;
                // The enum is reduced to 1 for 是 and 0 for anything else, so a cast value outside
                // the two members is reported as 0.
                if(value == ALONE.是)
                {
                    iChange.ChangeTextHeightAlone(1);
                }
                else
                {
                    iChange.ChangeTextHeightAlone(0);
                }
            }
        }


    }
    #endregion
    
    #region 直角网属性
    /// <summary>
    /// Horizontal and vertical grid spacing, shown as an expandable sub-property of
    /// RectangularCSGridProperty. Each setter fires the shared RCSGridPropertyChange, which carries
    /// no value, so the receiver has to read the new state back from the objects.
    /// </summary>
    public class GridStep
    {
        private IRectangularCSGridPropertyChange iChange;
        double x;
        double y;
        public GridStep(double x, double y, IRectangularCSGridPropertyChange iChange)
        {
            this.iChange = iChange;
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// The collapsed row in the property grid shows this text, e.g. "25,25" for the default
        /// step. The numbers are formatted with the current culture.
        /// </summary>
        public override string ToString()
        {
            return x.ToString() + "," + y.ToString();
        }

        [DisplayName("\t\t\t\t\t\tX(米)")]
        public double X
        {
            get { return x; }
            set 
            { 
                x = value; 
                iChange.RCSGridPropertyChange(); 
            }
        }
        [DisplayName("\t\t\t\t\t\tY(米)")]
        public double Y
        {
            get { return y; }
            set 
            { 
                y = value; 
                iChange.RCSGridPropertyChange();
            }
        }
    }

    /// <summary>
    /// Pair of values copied to the grid record as baseX and baseY; edited and reported the same
    /// way as GridStep, with (0, 0) given by RectangularCSGridProperty.
    /// </summary>
    public class Base
    {
        private IRectangularCSGridPropertyChange iChange;
        double x;
        double y;
        public Base(double x, double y, IRectangularCSGridPropertyChange iChange)
        {
            this.iChange = iChange;
            this.x = x;
            this.y = y;
        }

        public double X
        {
            get { return x; }
            set
            {
                x = value;
                iChange.RCSGridPropertyChange();
            }
        }
        public double Y
        {
            get { return y; }
            set
            {
                y = value;
                iChange.RCSGridPropertyChange();
            }
        }
        public override string ToString()
        {
            return x.ToString() + "," + y.ToString();
        }
    }

    public class Coefficient
    {
        private IRectangularCSGridPropertyChange iChange;
        /// <summary>
        /// The constructor's arguments overwrite these initializers, so the 1s only hold between
        /// field setup and the constructor body.
        /// </summary>
        double x = 1;
        double y = 1;
        public Coefficient(double x,double y,IRectangularCSGridPropertyChange iChange)
        {
            this.iChange = iChange;
            this.x = x;
            this.y = y;
        }
        public double X
        {
            get { return x; }
            set
            {
                x = value;
                iChange.RCSGridPropertyChange();
            }
        }
        public double Y
        {
            get { return y; }
            set
            {
                y = value;
                iChange.RCSGridPropertyChange();
            }
        }
        public override string ToString()
        {
            return x.ToString() + "," + y.ToString();
        }
    }


    /// <summary>
    /// Four-sided extent copied to the grid record's left, top, right and bottom.
    /// RectangularCSGridProperty builds it with all four values 0.
    /// </summary>
    public class CoordinateRange
    {
        private IRectangularCSGridPropertyChange iChange;
        double left = 0;
        double top = 0;
        double right = 0;
        double bottom = 0;
        public CoordinateRange(double left, double top, double right, double bottom, IRectangularCSGridPropertyChange iChange)
        {
            this.iChange = iChange;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
        /// <summary>
        /// Tab counts fall from nine on Left to six on Bottom. Under ordinal comparison this sorts
        /// the rows as Left, Top, Right, Bottom rather than by the visible text.
        /// </summary>
        [DisplayName("\t\t\t\t\t\t\t\t\t左")]
        public double Left
        {
            get { return left; }
            set { left = value; iChange.RCSGridPropertyChange(); }
        }
        [DisplayName("\t\t\t\t\t\t\t\t上")]
        public double Top
        {
            get
            {
                return top;
            }
            set { top = value; iChange.RCSGridPropertyChange(); }
        }
        [DisplayName("\t\t\t\t\t\t\t右")]
        public double Right
        {
            get { return right; }
            set { right = value; iChange.RCSGridPropertyChange(); }
        }
        [DisplayName("\t\t\t\t\t\t下")]
        public double Bottom
        {
            get { return bottom; }
            set { bottom = value; iChange.RCSGridPropertyChange(); }
        }

        public override string ToString()
        {
            return left.ToString() + "," + top.ToString() + "," + right.ToString() + "," + bottom.ToString();
        }
    }

    /// <summary>
    /// Settings of the rectangular grid overlay. Unlike ProportionProperty, every setter calls the
    /// single argument-less RCSGridPropertyChange, so the drawing side learns that something
    /// changed but not what.
    /// </summary>
    public class RectangularCSGridProperty
    {
        private IRectangularCSGridPropertyChange iChange;
        /// <summary>
        /// Each of the four sub-objects is created here with the same interface. GetData writes
        /// into them instead of replacing them, and FillData reads through them, so none of them
        /// may be null when either runs.
        /// </summary>
        public RectangularCSGridProperty(IRectangularCSGridPropertyChange iChange)
        {
            this.iChange = iChange;
            step = new GridStep(25, 25, iChange);
            coefficient = new Coefficient(1, 1, iChange);
            baseNumber = new Base(0, 0, iChange);
            coordRange = new CoordinateRange(0, 0, 0, 0, iChange);
            // Fields are set directly, so construction fires no callback.
            showMode = SHOWMODE.曲线;
            gridColor = System.Drawing.Color.Black;
        }
        #region 显示方式
        /// <summary>
        /// Values 曲线 0, 交点 1 and 空 2 are what FillData writes to showMode.
        /// </summary>
        public enum SHOWMODE
        {
            曲线 = 0, 交点 = 1, 空 = 2
        }
        SHOWMODE showMode;
        [Category("\t直角网")]
        [DisplayName("\t\t\t\t\t\t显示方式")]
        public SHOWMODE ShowMode
        {
            get { return showMode; }
            set { showMode = value; iChange.RCSGridPropertyChange(); }
        }
        #endregion
        #region 网格步长
        GridStep step;
        [Category("\t直角网")]
        [DisplayName("\t\t\t\t\t\t网格步长")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public GridStep Step
        {
            get { return step; }
            set { step = value; iChange.RCSGridPropertyChange(); }
        }
        #endregion
        #region 颜色
        Color gridColor;
        [Editor(typeof(PropertyEditorColor), typeof(UITypeEditor))]
        [Category("\t直角网")]
        [DisplayName("\t\t\t\t\t\t颜色")]
        public System.Drawing.Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; iChange.RCSGridPropertyChange(); }
        }
        #endregion

        #region 文字高度
        /// <summary>
        /// Fields from here on keep their initializers, because the constructor does not touch
        /// them: text height 200, textScale 数学 (1), notation 所有边 (0), both border flags 是 (1),
        /// thickness 100 and a black border colour.
        /// </summary>
        int textHeight = 200;
        [Category("文本")]
        [DisplayName("\t\t\t\t\t\t文字高度")]
        public int TextHeight
        {
            get { return textHeight; }
            set
            {
                textHeight = value; iChange.RCSGridPropertyChange();
            }
        }

        #endregion

        #region 文本刻度
        /// <summary>
        /// 比例尺计量方式
        /// </summary>
        public enum SCALE
        {
            地理 = 0, 数学 = 1, 地理1 = 2, 地理2全部 = 3
        };
        SCALE textScale = SCALE.数学;
        [Category("文本")]
        [DisplayName("\t\t\t\t\t\t刻度")]
        public SCALE TextScale
        {
            get { return textScale; }
            set { textScale = value; iChange.RCSGridPropertyChange(); }
        }

        #endregion

        #region 文本标注方式
        /// <summary>
        /// Only the first member has an explicit value, so the rest take 1 to 4 in order; e.g. 右边下边
        /// is written to notatioinMode as 3.
        /// </summary>
        public enum NOTATION_MODE
        {
            所有边 = 0, 左边上边, 上边右边, 右边下边, 下边左边
        }
        NOTATION_MODE notatioinMode = NOTATION_MODE.所有边;
        [Category("文本")]
        [DisplayName("\t\t\t\t\t\t标注方式")]
        public NOTATION_MODE NotatioinMode
        {
            get { return notatioinMode; }
            set { notatioinMode = value; iChange.RCSGridPropertyChange(); }
        }


        #endregion
        #region 基数
        Base baseNumber;
        [Category("高级设置")]
        [DisplayName("\t\t\t\t\t\t基数")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public Base BaseNumber
        {
            get { return baseNumber; }
            set { baseNumber = value; iChange.RCSGridPropertyChange(); }
        }
        #endregion
        #region 系数
        Coefficient coefficient;
        [Category("高级设置")]
        [DisplayName("\t\t\t\t\t\t系数")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public Coefficient Coefficient
        {
            get { return coefficient; }
            set { coefficient = value; iChange.RCSGridPropertyChange(); }
        }
        #endregion

        #region 坐标范围
        CoordinateRange coordRange;
        [Category("高级设置")]
        [DisplayName("\t\t\t\t\t\t坐标范围")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public CoordinateRange CoordRange
        {
            get { return coordRange; }
            set { coordRange = value; iChange.RCSGridPropertyChange(); }
        }
        #endregion

        #region 边框
        public enum OUTER_BORDER
        {
            否 = 0, 是 = 1
        }
        OUTER_BORDER outerBorder = OUTER_BORDER.是;
        [Category("边框")]
        [DisplayName("\t\t\t\t\t\t显示外边框")]
        public OUTER_BORDER OuterBorder
        {
            get { return outerBorder; }
            set { outerBorder = value; iChange.RCSGridPropertyChange(); }
        }

        int borderThickness = 100;
        [Category("边框")]
        [DisplayName("\t\t\t\t\t\t边框厚度")]
        public int BorderThickness
        {
            get { return borderThickness; }
            set { borderThickness = value; iChange.RCSGridPropertyChange(); }
        }

        public enum BLACK_BORDER
        {
            否 = 0, 是 = 1
        }
        BLACK_BORDER blackOutterBorder = BLACK_BORDER.是;
        [Category("边框")]
        [DisplayName("\t\t\t\t\t\t显示为黑边框")]
        public BLACK_BORDER BlackOutterBorder
        {
            get { return blackOutterBorder; }
            set { blackOutterBorder = value; iChange.RCSGridPropertyChange(); }
        }

        Color borderColor = Color.Black;
        [Category("边框")]
        [DisplayName("\t\t\t\t\t\t颜色")]
        [Editor(typeof(PropertyEditorColor), typeof(UITypeEditor))]
        public Color BorderColor
        {
            get { return borderColor; }

            set { borderColor = value; iChange.RCSGridPropertyChange(); }
        }
        #endregion

        /// <summary>
        /// Flattens the grid settings, the four sub-objects included, into the caller's record by
        /// ref. Colours are split into R, G and B bytes and enums are written as ints, so the
        /// defaults give showMode 0, textScale 1 and isShowOutBorder 1.
        /// </summary>
        public void FillData(ref RectangularCSGridData data)
        {
            data.baseX = this.BaseNumber.X;
            data.baseY = this.BaseNumber.Y;
            data.blackOutterBorder = (int)this.BlackOutterBorder;
            data.borderColorR = this.BorderColor.R;
            data.borderColorG = this.BorderColor.G;
            data.borderColorB = this.BorderColor.B;
            data.borderThickness = this.BorderThickness;
            data.left = this.CoordRange.Left;
            data.top = this.CoordRange.Top;
            data.right = this.CoordRange.Right;
            data.bottom = this.CoordRange.Bottom;
            data.coefficientX = this.Coefficient.X;
            data.coefficientY = this.Coefficient.Y;
            data.gridColorR = this.GridColor.R;
            data.gridColorG = this.GridColor.G;
            data.gridColorB = this.GridColor.B;
            data.isShowOutBorder = (int)this.OuterBorder;
            data.notatioinMode = (int)this.NotatioinMode;
            data.showMode = (int)this.ShowMode;
            data.stepX = this.Step.X;
            data.stepY = this.Step.Y;
            data.textHeight = this.TextHeight;
            data.textScale = (int)this.TextScale;
        }
        /// <summary>
        /// Loads the record into this object, the reverse of FillData. Every assignment goes
        /// through a property setter, so a full load fires RCSGridPropertyChange 19 times, and the
        /// receiver can see a partly loaded state between calls.
        /// </summary>
        public void GetData(RectangularCSGridData data)
        {
            this.BaseNumber.X = data.baseX;
            this.BaseNumber.Y = data.baseY;
            // Enum casts accept any int, so an out-of-range value is stored without error.
            this.BlackOutterBorder = (BLACK_BORDER)data.blackOutterBorder;
            // FromArgb throws ArgumentException for a channel outside 0–255. The values assigned
            // above it stay changed, and their callbacks have already fired.
            this.BorderColor = System.Drawing.Color.FromArgb(data.borderColorR, data.borderColorG, data.borderColorB);
            this.BorderThickness = data.borderThickness;
            this.CoordRange.Left = data.left;
            this.CoordRange.Top = data.top;
            this.CoordRange.Right = data.right;
            this.CoordRange.Bottom = data.bottom;
            this.Coefficient.X = data.coefficientX;
            this.Coefficient.Y = data.coefficientY;
            this.GridColor = System.Drawing.Color.FromArgb(data.gridColorR, data.gridColorG, data.gridColorB);
            this.OuterBorder = (OUTER_BORDER)data.isShowOutBorder;
            this.NotatioinMode = (NOTATION_MODE)data.notatioinMode;
            this.ShowMode = (SHOWMODE)data.showMode;
            this.Step.X = data.stepX;
            this.Step.Y = data.stepY;
            this.TextHeight = data.textHeight;
            this.TextScale = (SCALE)data.textScale;
        }
    }
    #endregion
   

    #region 经纬网属性
    /// <summary>
    /// Step pair for the second grid kind, labelled as longitude and latitude steps in minutes. It
    /// mirrors GridStep but notifies IRectangularNetGridPropertyChange, whose method is also named
    /// RCSGridPropertyChange.
    /// </summary>
    public class NetStep
    {
        private IRectangularNetGridPropertyChange iChange;
        double x;
        double y;
        public NetStep(double x, double y, IRectangularNetGridPropertyChange iChange)
        {
            this.iChange = iChange;
            this.x = x;
            this.y = y;
        }
        public override string ToString()
        {
            return x.ToString() + "," + y.ToString();
        }
        [DisplayName("\t\t\t\t\t\t经度步长(分)")]
        public double X
        {
            get { return x; }
            set { x = value; iChange.RCSGridPropertyChange(); }
        }
        [DisplayName("\t\t\t\t\t\t纬度步长(分)")]
        public double Y
        {
            get { return y; }
            set { y = value; iChange.RCSGridPropertyChange(); }
        }
    }

    /// <summary>
    /// Mirrors Base for the second grid kind. It has no DisplayName attributes, so its rows show
    /// the property names X and Y.
    /// </summary>
    public class NetBase
    {
        private IRectangularNetGridPropertyChange iChange;
        double x;
        double y;
        public NetBase(double x, double y, IRectangularNetGridPropertyChange iChange)
        {
            this.iChange = iChange;
            this.x = x;
            this.y = y;
        }

        public double X
        {
            get { return x; }
            set
            {
                x = value;
                iChange.RCSGridPropertyChange();
            }
        }
        public double Y
        {
            get { return y; }
            set { y = value; iChange.RCSGridPropertyChange(); }
        }
        public override string ToString()
        {
            return x.ToString() + "," + y.ToString();
        }
    }

    /// <summary>
    /// Mirrors Coefficient; the constructor's arguments replace the field defaults of 1.
    /// </summary>
    public class NetCoefficient
    {
        private IRectangularNetGridPropertyChange iChange;
        double x = 1;
        double y = 1;
        public NetCoefficient(double x, double y, IRectangularNetGridPropertyChange iChange)
        {
            this.iChange = iChange;
            this.x = x;
            this.y = y;
        }
        public double X
        {
            get { return x; }
            set { x = value; iChange.RCSGridPropertyChange(); }
        }
        public double Y
        {
            get { return y; }
            set { y = value; iChange.RCSGridPropertyChange(); }
        }
        public override string ToString()
        {
            return x.ToString() + "," + y.ToString();
        }
    }


    /// <summary>
    /// Mirrors CoordinateRange, including the falling tab counts on its four DisplayNames and the
    /// "left,top,right,bottom" text from ToString.
    /// </summary>
    public class NetCoordinateRange
    {
        private IRectangularNetGridPropertyChange iChange;
        double left = 0;
        double top = 0;
        double right = 0;
        double bottom = 0;
        public NetCoordinateRange(double left, double top, double right, double bottom, IRectangularNetGridPropertyChange iChange)
        {
            this.iChange = iChange;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
        [DisplayName("\t\t\t\t\t\t\t\t\t左")]
        public double Left
        {
            get { return left; }
            set { left = value; iChange.RCSGridPropertyChange(); }
        }
        [DisplayName("\t\t\t\t\t\t\t\t上")]
        public double Top
        {
            get { return top; }
            set { top = value; iChange.RCSGridPropertyChange(); }
        }
        [DisplayName("\t\t\t\t\t\t\t右")]
        public double Right
        {
            get { return right; }
            set { right = value; iChange.RCSGridPropertyChange(); }
        }
        [DisplayName("\t\t\t\t\t\t下")]
        public double Bottom
        {
            get { return bottom; }
            set { bottom = value; iChange.RCSGridPropertyChange(); }
        }
        public override string ToString()
        {
            return left.ToString() + "," + top.ToString() + "," + right.ToString() + "," + bottom.ToString();
        }
    }
    #endregion

}

using EltaVikDrawLib;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;

using EltaVik.SigmaDrawerUtil;
using EltaVik.SigmaDrawerStyle.Converter;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// 轮廓线点类属性变化接口接口
    /// </summary>
    public interface IContourPropertyChange
    {
        /// <summary>
        /// 获取最小值
        /// </summary>
        /// <returns></returns>
        double GetMeshItemsMinValue();
        /// <summary>
        /// 获取最大值
        /// </summary>
        /// <returns></returns>
        double GetMeshItemsMaxValue();
    }

    /// <summary>
    /// 比例属性发生变化
    /// </summary>
    public interface IProportionPropertyChange
    {
        /// <summary>
        /// 显示比例
        /// </summary>
        /// <param name="scale">显示比例</param>
        void ChangeScale(double scale);

        /// <summary>
        /// 改变比例尺小格个数
        /// </summary>
        /// <param name="number">小格个数</param>
        void ChangeNumber(int number);

        /// <summary>
        /// 改变显示模式
        /// </summary>
        /// <param name="mode">显示模式</param>
        void ChangeShowMode(int mode);

        /// <summary>
        /// 改变单位
        /// </summary>
        /// <param name="unit">单位</param>
        void ChangeUnit(int unit);

        /// <summary>
        /// 改变颜色
        /// </summary>
        /// <param name="r">红</param>
        /// <param name="g">绿</param>
        /// <param name="b">蓝</param>
        void ChangeColor(int r, int g, int b);

        /// <summary>
        /// 比例尺文字大小
        /// </summary>
        /// <param name="scale"></param>
        void ChangeTextScale(double scale);

        /// <summary>
        /// 改变比例尺小格对齐方式
        /// </summary>
        /// <param name="align">对齐类型</param>
        void ChangeAlign(int align);

        /// <summary>
        /// 改变字高
        /// </summary>
        /// <param name="height">字高</param>
        void ChangeTextHeight(double height);

        /// <summary>
        /// 改变字宽
        /// </summary>
        /// <param name="width">字宽</param>
        void ChangeTextWidth(double width);

        /// <summary>
        /// 改变字高是否独立
        /// </summary>
        /// <param name="alone">独立</param>
        void ChangeTextHeightAlone(int alone);

        /// <summary>
        /// 更改比例尺位置
        /// </summary>
        /// <param name="x">x坐标</param>
        /// <param name="y">y坐标</param>
        void ChangeCoordinate(double x, double y);

        /// <summary>
        /// 改变比例尺高度
        /// </summary>
        /// <param name="height">比例尺高度</param>
        void ChangeScaleHeight(double height);
    }

    /// <summary>
    /// 矩形经纬网格控件发生变化接口
    /// </summary>
    public interface IRectangularCSGridPropertyChange
    {
        /// <summary>
        /// 矩形经纬网格控件发生变化接口
        /// </summary>
        void RCSGridPropertyChange();
    }

    /// <summary>
    /// 矩形方里网格控件发生变化接口
    /// </summary>
    public interface IRectangularNetGridPropertyChange
    {
        /// <summary>
        /// 矩形方里网格控件发生变化接口
        /// </summary>
        void RCSGridPropertyChange();
    }

    /// <summary>
    /// 断层种类
    /// </summary>
    public enum ContourFaultKind
    {
        /// <summary>
        /// The Description text is the label shown in the grid. Here it repeats the member name, so
        /// renaming a member leaves the label unchanged.
        /// </summary>
        [Description("没有断层")]
        没有断层,
        [Description("断层在文件中")]
        断层在文件中,
        [Description("断层在指定类别中")]
        断层在指定类别中
    }


    /// <summary>
    /// Define a Virtual Point .
    /// </summary>
    public struct CurveVirtureType
    {
        /// <summary>
        /// 插入的虚假点个数
        /// </summary>
        [XmlAttribute("Number")]
        public int Num;
        /// <summary>
        /// 是否只在节点插入
        /// </summary>
        [XmlAttribute("IsNode")]
        public bool OnlyNodeVirture;
        /// <summary>
        /// 指定值
        /// </summary>
        [XmlAttribute("Value")]
        public string VirtureValues;
    };

    /// <summary>
    /// 波浪线样式
    /// </summary>
    public struct CurveWaveStyle
    {
        /// <summary>
        /// A1
        /// </summary>
        [XmlAttribute("T")]
        public double T;

        /// <summary>
        /// a1
        /// </summary>
        [XmlAttribute("A")]
        public double A;

        /// <summary>
        /// 插入波峰点个数
        /// </summary>
        [XmlAttribute("N")]
        public int dnum;
    };

    /// <summary>
    /// 线型类型
    /// </summary>
    public enum CurveLineType
    {
        /// <summary>
        /// 默认
        /// </summary>
        [Description("默认")]
        Default = 0,
        /// <summary>
        /// 不显示
        /// </summary>
        [Description("不显示")]
        NoDraw,
        /// <summary>
        /// 闭合
        /// </summary>
        [Description("闭合")]
        Close,
        /// <summary>
        /// 偏移
        /// </summary>
        [Description("偏移")]
        Offset,
        /// <summary>
        /// 波浪线
        /// </summary>
        [Description("波浪线")]
        Wave,
    };

    /// <summary>
    /// 曲线符号更改
    /// </summary>
    [Flags]
    public enum CurveLocalStyle
    {
        /// <summary>
        /// 标注曲线距离为“L”形
        /// </summary>
        [Description("L形标记")]
        PLINE_LOCAT_TYPE_L = 0x080000,

        /// <summary>
        /// 标注曲线距离为“Z”形
        /// </summary>
        [Description("Z形标记")]
        PLINE_LOCAT_TYPE_Z = 0x100000,

        /// <summary>
        /// 以一为标注距离
        /// </summary>
        [Description("以一为标注距离")]
        PLINE_LOCAT_SCALEONE = 0x200000,

        /// <summary>
        /// 曲线上标记方向
        /// </summary>
        [Description("加标记方向")]
        PLINE_LOCAT_DIRECTION = 0x400000,

        /// <summary>
        /// 曲线拐折标记
        /// </summary>
        [Description("加拐点标记")]
        PLINE_LOCAT_NODE = 0x800000,

        /// <summary>
        /// 距离为整数
        /// </summary>
        [Description("距离为整数")]
        PLINE_LOCAT_TO_INT = 0x1000000,

        /// <summary>
        /// 曲线两端
        /// </summary>
        [Description("曲线两端")]
        PLINE_LOCAT_HEAD_TAIL = 0x2000000,

        /// <summary>
        /// 曲线标注全部
        /// </summary>
        [Browsable(false)]
        PLINE_LOACT_ALL = PLINE_LOCAT_TYPE_L | PLINE_LOCAT_TYPE_Z | PLINE_LOCAT_SCALEONE | PLINE_LOCAT_DIRECTION |
            PLINE_LOCAT_NODE | PLINE_LOCAT_TO_INT | PLINE_LOCAT_HEAD_TAIL,
    };

    /// <summary>
    /// 曲线长度类型
    /// </summary>
    public enum CurveLocationType
    {
        /// <summary>
        /// “L”形长度
        /// </summary>
        [Description("L形标记")]
        LOCAT_TYPE_L,

        /// <summary>
        /// “Z”形长度
        /// </summary>
        [Description("Z形标记")]
        LOCAT_TYPE_Z,
    };

    /// <summary>
    /// 标注字符串表示方式
    /// </summary>
    public enum CurveNameStyleType
    {
        /// <summary>
        /// 标注头值
        /// </summary>
        [Description("按头值")]
        NameHead,

        /// <summary>
        /// 标注末值
        /// </summary>
        [Description("按末值")]
        NameTail,
    };

    /// <summary>
    /// 曲线视图信息
    /// </summary>
    public struct ViewBase
    {
        /// <summary>
        /// 线宽
        /// </summary>
        [XmlAttribute("Width")]
        public double Width;

        /// <summary>
        /// 颜色
        /// </summary>
        [XmlAttribute("Color")]
        public int ColorRef;

        /// <summary>
        /// 曲线类型
        /// </summary>
        [XmlAttribute("Style")]
        public int Style;

        /// <summary>
        /// 步长
        /// </summary>
        [XmlAttribute("SmoothStep")]
        public double SmoothStep;

        /// <summary>
        /// 偏移量
        /// </summary>
        [XmlAttribute("Offset")]
        public double Offset;
    };

    public enum LineSolid
    {
        /// <summary>
        /// These values equal LineType combinations: 0x80 is PLINE_BEZIER, 0xC0 is PLINE_BC (0x40 +
        /// 0x80), 0x100 is PLINE_SPLINE and 0x140 is PLINE_SPLINEC. Changing one side alone breaks
        /// that equality.
        /// </summary>
        PLINE_SOLID_BEZIER = 0x80,	/* 弧线连接(有起点顺序) */
        PLINE_SOLID_BCLOSE = 0xC0,	/* 弧线连接(有起点闭合) */
        PLINE_SOLID_SPLINE = 0x100, /* 光滑曲线(有起点顺序) */
        PLINE_SOLID_SCLOSE = 0x140,/* 光滑曲线(有起点闭合) */
    };

    /// <summary>
    /// This enum has no Flags attribute, yet its members are single bits, and the composite members
    /// below are sums of those bits. Because the summed bits are distinct, each + acts the same as
    /// |.
    /// </summary>
    public enum LineType
    {
        //	无类型
        PLINE_ZERO = 0x00000,

        //	不可见曲线
        PLINE_NODRAW = 0x00001,	/* 不显示 */

        //	虚线起画曲线
        PLINE_W = 0x00002,		/* 虚线起始 */

        //	插入虚点曲线
        PLINE_VIRTUAL = 0x00004, /* 插入虚的坐标点 */

        //生成图件
        PLINE_DESIGN = 0x00008,	/* 用作生成图件 */

        //中间点测试
        PLINE_MIDLE = 0x000010,	/* 中间点测试 */

        //	点击完全曲线
        PLINE_SOLID = 0x000020,	/* 点击完整, 不区分有无起始点!, 单线无起始点时, 会自动选择起始点 */

        //	闭合曲线
        PLINE_CLOSE = 0x000040, /* 封闭曲线, 单线为起始点为顺序闭合, 2D3D测图曲线为首末闭合 */

        //	光滑曲线类型
        //	弧线连接曲线
        PLINE_BEZIER = 0x00080,	/* 弧线连接(有起点顺序) */
        /// <summary>
        /// The name PLINE_SPLINES in the comment refers to the composite defined below (0x20 +
        /// 0x100 = 0x120), not to this single bit.
        /// </summary>
        PLINE_SPLINE = 0x00100,	/* PLINE_SPLINES三次样条光滑曲线 */

        //	偏移距曲线
        PLINE_OFFSET = 0x0000200, /* 有偏移量的曲线*/

        //	透明曲线
        PLINE_TRANSPARENT = 0x00400, /* 用做轮廓线透明曲线 */

        //	波浪线
        PLINE_WAVE = 0x00800, /* 波浪线 */

        //	透明曲线（透明区值）
        PLINE_TRANSPARENT_VALUE = 0x01000, /* 用做轮廓线透明曲线，设置透明区值 */

        //	光滑起点容差
        //	容差为已存在的缩放定义
        PLINE_SMOOTH_HEAD = 0x010000, /* 光滑起点容差 */

        //	标记方式
        PLINE_MARK_NAME_NUM = 0x20000,	/* 以数目标记 */
        /// <summary>
        /// The highest single bit used by LineType is 0x40000. The CurveLocalStyle bits start at
        /// 0x80000, so the two sets do not share bits.
        /// </summary>
        PLINE_MARK_NAME_STEP = 0x40000,	/* 以步长标记 */

        //	复合线
        PLINE_WAVE_SOLID = (PLINE_WAVE + PLINE_SOLID),
        /// <summary>
        /// 0x20 + 0x80 = 0xA0. PLINE_TBS below adds 0x400 to this, giving 0x4A0.
        /// </summary>
        PLINE_BS = (PLINE_SOLID + PLINE_BEZIER),

        /// <summary>
        /// 0x40 + 0x80 = 0xC0, the same value as LineSolid.PLINE_SOLID_BCLOSE.
        /// </summary>
        PLINE_BC = (PLINE_CLOSE + PLINE_BEZIER),
        /// <summary>
        /// 0x20 + 0x100 = 0x120; PLINE_T_SPLINES adds 0x400, giving 0x520.
        /// </summary>
        PLINE_SPLINES = (PLINE_SOLID + PLINE_SPLINE),
        /// <summary>
        /// 0x40 + 0x100 = 0x140, the same value as LineSolid.PLINE_SOLID_SCLOSE.
        /// </summary>
        PLINE_SPLINEC = (PLINE_CLOSE + PLINE_SPLINE),

        /// <summary>
        /// 0x200 + 0x20 = 0x220; the _B variant adds 0x80, giving 0x2A0.
        /// </summary>
        PLINE_OFFSET_SOLID = (PLINE_OFFSET + PLINE_SOLID),
        PLINE_OFFSET_SOLID_B = (PLINE_OFFSET + PLINE_SOLID + PLINE_BEZIER),
        PLINE_OFFSET_B = (PLINE_OFFSET + PLINE_BEZIER),

        /// <summary>
        /// Each PLINE_T* value is PLINE_TRANSPARENT (0x400) added to the named base. For example,
        /// PLINE_TC is 0x400 + 0x40 = 0x440.
        /// </summary>
        PLINE_TS = (PLINE_TRANSPARENT + PLINE_SOLID),
        /// <summary>
        /// 0x01020 is PLINE_TRANSPARENT_VALUE (0x1000) plus PLINE_SOLID (0x20).
        /// </summary>
        PLINE_HS = 0x01020,
        PLINE_TBS = (PLINE_TRANSPARENT + PLINE_BS),
        PLINE_T_SPLINES = (PLINE_TRANSPARENT + PLINE_SPLINES),
        PLINE_TB = (PLINE_TRANSPARENT + PLINE_BEZIER),
        PLINE_TC = (PLINE_TRANSPARENT + PLINE_CLOSE),
        /// <summary>
        /// 0x400 + 0x800 + 0x20 = 0xC20.
        /// </summary>
        PLINE_T_WAVE_S = (PLINE_TRANSPARENT + PLINE_WAVE_SOLID),

        //	标记全部曲线
        PLINE_EMBELLISH_ALL = 0x1FE1,

        //	所有曲线类型掩码
        PLINE_TYPE_ALL = 0x1FFB,
    };

    /// <summary>
    /// 曲线平滑度
    /// </summary>
    public enum CurveSmoothness
    {
        [Description("无平滑")]
        None = 0,
        [Description("Bezier平滑")]
        Bezier = 1,
        [Description("三次样条平滑")]
        Spline = 2
    };

    /// <summary>
    /// 曲线线帽
    /// </summary>
    public enum CurveCap
    {
        [Description("椭圆线帽")]
        Round,
        [Description("矩形线帽")]
        Square
    };

    /// <summary>
    /// 曲线透明样式
    /// </summary>
    public enum CurveAlphaMode
    {
        [Description("无透明")]
        None,
        [Description("透明")]
        Transparent,
        [Description("透明渐变")]
        Alphand
    }

    /// <summary>
    /// 曲线线型样式
    /// </summary>
    public enum CurveLineStyle
    {
        /// <summary>
        /// 默认线
        /// </summary>
        [Description("默认")]
        Default = 0,
        /// <summary>
        /// 不显示
        /// </summary>
        [Description("不显示")]
        NoDraw,
        /// <summary>
        /// 闭合
        /// </summary>
        [Description("闭合")]
        Close
    }

    /// <summary>
    /// 颜色渐变方向类型
    /// </summary>
    public enum GradientType
    {
        /// <summary>
        /// Each direction is a separate power of two, from 1 to 64.
        /// </summary>
        [Description("水平方向")]
        styleHorizonal = 1,
        [Description("垂直方向")]
        styleVertical = 2,
        [Description("对角方向向上")]
        styleDiagonalUp = 4,
        [Description("对角方向向下")]
        styleDiagonalDown = 8,
        [Description("角部方向右上")]
        styleCornerDiagonalUp = 16,
        [Description("角部方向右下")]
        styleCornerDiagonalDown = 32,
        [Description("中心方向放射")]
        styleCenter = 64
    }

    /// <summary>
    /// 颜色类型选择构造
    /// </summary>
    [Flags]
    public enum ColorStyleFlags
    {
        /// <summary>
        /// The mode bits 0x1 and 0x2 lie apart from the display bits 0x100, 0x200 and 0x400, so one
        /// of each can be combined in a single value.
        /// </summary>
        [Description("只使用指定的颜色")]
        ModeAround = 0x0001,

        [Description("使用颜色的透明度")]
        ModeUseAlpha = 0x0002,

        [Description("平滑色彩")]
        ModeShowSmooth = 0x100,

        [Description("固定颜色")]
        ModeShowFixed = 0x200,

        [Description("分级颜色")]
        ModeShowVariable = 0x400,

        /// <summary>
        /// 0x100 | 0x200 | 0x400 = 0x700.
        /// </summary>
        [Description("显示所有颜色")]
        ModeShowAll = ModeShowSmooth | ModeShowFixed | ModeShowVariable
    }

    /// <summary>
    /// 文本属性类型
    /// </summary>
    public enum TextStyleFlags
    {
        /// <summary>
        /// This enum has no Flags attribute, but its groups use separate bit ranges. Single-line
        /// horizontal uses 0x7, vertical uses 0x38, frame uses 0x3C0, the flags use 0x400 to
        /// 0x1000, and multi-line uses 0x70000. So one value from each group can be held in one
        /// int.
        /// </summary>
        [Description("文本串对齐：居左对齐")]
        alignLeft = 0x0001,

        [Description("文本串对齐：水平居中对齐")]
        alignCenterH = 0x0002,

        [Description("文本串对齐：居右对齐")]
        alignRight = 0x0004,

        [Description("文本串多行对齐：靠左对齐")]
        alignLeftMult = 0x010000,

        [Description("文本串多行对齐：居中对齐")]
        alignCenterMult = 0x020000,

        [Description("文本串多行对齐：靠右对齐")]
        alignRightMult = 0x040000,

        /// <summary>
        /// 0x1 | 0x2 | 0x4. This is the mask of the horizontal group, not a single alignment.
        /// </summary>
        [Description("文本串对齐，默认居左下角")]
        alignAllPosition = 0x0007,

        /// <summary>
        /// 0x10000 | 0x20000 | 0x40000; this is the multi-line group mask.
        /// </summary>
        [Description("文本串多行对齐，默认居左对齐")]
        alignAllMult = 0x070000,

        [Description("文本串对齐：居上")]
        alignTop = 0x008,

        [Description("文本串垂直对齐：居中")]
        alignCenterV = 0x0010,

        [Description("文本串垂直对齐：居下")]
        alignBottom = 0x020,

        /// <summary>
        /// 0x8 | 0x10 | 0x20; this is the vertical group mask.
        /// </summary>
        [Description("文本串对齐默认垂直居下")]
        alignAllV = 0x038,

        [Description("文本边框：空")]
        frameNull = 0x0040,

        [Description("文本边框：矩形")]
        frameRect = 0x0080,

        [Description("文本边框：圆形")]
        frameCircle = 0x0100,

        [Description("文本边框：椭圆形")]
        frameEllipse = 0x0200,

        /// <summary>
        /// 0x40 | 0x80 | 0x100 | 0x200 = 0x3C0. It includes frameNull, despite the label.
        /// </summary>
        [Description("文本边框矩形、圆形和椭圆形")]
        frameAll = 0x03c0,

        [Description("不可设置大小")]
        immovableSize = 0x0400,

        [Description("设置背景颜色")]
        backgroundColor = 0x0800,

        [Description("不可移动位置")]
        noCanMoveCoor = 0x1000
    }

    /// <summary>
    /// 删除条件
    /// </summary>
    public enum ConditionDeletionKind
    {
        [Description("曲线长度")]
        曲线长度,
        [Description("曲线名称")]
        曲线名称,
        [Description("点类名称")]
        点类名称
    }

    /// <summary>
    /// 删除方式
    /// </summary>
    public enum DeletionMethod
    {
        /// <summary>
        /// This is the only deletion method, so any stored DeletionMethod value is 0.
        /// </summary>
        [Description("删除满足条件的元素")]
        删除满足条件的元素
    }

    /// <summary>
    /// 双侧标记类型
    /// </summary>
    public enum TwoMarkType
    {
        /// <summary>
        /// 指定两符号之间的距离
        /// </summary>
        [Description("指定两符号之间的距离")]
        PLINE_FAL_DIS_IN = 0x2000000,

        /// <summary>
        /// 到曲线两端的距离
        /// </summary>
        [Description("到曲线两端的距离")]
        PLINE_FAL_DIS_HEAD = 0x4000000,

        /// <summary>
        /// 全部
        /// </summary>
        [Browsable(false)]
        PLINE_FAL_DIS_ALL = PLINE_FAL_DIS_IN | PLINE_FAL_DIS_HEAD,
    }

    /// <summary>
    /// 当插入一个新的颜色节点时委托
    /// </summary>
    /// <param name="itemZ"></param>
    public delegate void InsertNewColorItemEventHandler(double itemZ);

    /// <summary>
    /// 当颜色节点颜色重置后执行委托
    /// </summary>
    /// <param name="itemIndex">节点位置</param>
    /// <param name="item">节点颜色</param>
    public delegate void ResetColorItemEventHandler(int itemIndex, GradientColorItem item);

    /// <summary>
    /// 当颜色节点颜色改变后执行委托
    /// </summary>
    /// <param name="item">节点颜色</param>
    public delegate void ItemColorChangedEventHandler(GradientColorItem item);

    /// <summary>
    /// 颜色应用到图件时执行委托
    /// </summary>
    /// <param name="colors">节点颜色及Z值范围</param>
    public delegate void DrawerUpdateEventHandler(GradientColors colors);
}

/*
 * Holds the editable settings behind several drawing features and shows them in a WinForms
 * PropertyGrid through Category, DisplayName, Editor and TypeConverter attributes. The rectangular
 * grid settings report each property change to a change interface. FillData and GetData copy those
 * settings to and from a flat drawing-library data record. The scatter-point and well-position
 * mapping classes store chosen column names and serialize themselves to bare XML text. SfMeshColor
 * holds a gradient color table that can be deep-copied and written out as a _MeshColor text block.
 * The smoothing settings refuse non-positive input with a message box, and WellFontEx converts
 * between its serializable font fields and System.Drawing.Font using a fixed 2.8 size factor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Data;
using System.Xml.Serialization;
using EltaVik.SigmaDrawerStyle.Converter;
using System.Windows.Forms;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// 矩形网格属性
    /// </summary>
    public class RectangularNetGridProperty
    {
        /// <summary>
        /// 黑边
        /// </summary>
        public enum BLACK_BORDER
        {
            /// <summary>
            /// 否
            /// </summary>
            否 = 0,
            /// <summary>
            /// 是
            /// </summary>
            是 = 1
        };

        /// <summary>
        /// 标注方式
        /// </summary>
        public enum NOTATION_MODE
        {
            /// <summary>
            /// 所有边
            /// </summary>
            所有边 = 0,
            /// <summary>
            /// 左边上边
            /// </summary>
            左边上边 = 1,
            /// <summary>
            /// 上边右边
            /// </summary>
            上边右边 = 2,
            /// <summary>
            /// 右边下边
            /// </summary>
            右边下边 = 3,
            /// <summary>
            /// 下边左边
            /// </summary>
            下边左边 = 4
        };

        /// <summary>
        /// 显示外边框
        /// </summary>
        public enum OUTER_BORDER
        {
            /// <summary>
            /// 否
            /// </summary>
            否 = 0,
            /// <summary>
            /// 是
            /// </summary>
            是 = 1
        };

        /// <summary>
        /// 比例
        /// </summary>
        public enum SCALE
        {
            /// <summary>
            /// 地理
            /// </summary>
            地理 = 0,
            /// <summary>
            /// 数学
            /// </summary>
            数学 = 1,
            /// <summary>
            /// 地理1
            /// </summary>
            地理1 = 2,
            /// <summary>
            /// 地理2全部
            /// </summary>
            地理2全部 = 3
        };

        /// <summary>
        /// 显示方式
        /// </summary>
        public enum SHOWMODE
        {
            /// <summary>
            /// 曲线
            /// </summary>
            曲线 = 0,
            /// <summary>
            /// 交点
            /// </summary>
            交点 = 1,
            /// <summary>
            /// 空
            /// </summary>
            空 = 2
        };

        //网格属性修改接口
        private IRectangularNetGridPropertyChange iChange;

        private SHOWMODE showMode;
        private NetStep step;
        private Color gridColor;
        /// <summary>
        /// Default text height of 200, copied unchanged into the data record by FillData.
        /// </summary>
        private int textHeight = 200;
        //按数学划分，不是地理
        private SCALE textScale = SCALE.数学;
        private NetBase baseNumber;
        private NOTATION_MODE notatioinMode = NOTATION_MODE.所有边;
        private NetCoefficient coefficient;
        private NetCoordinateRange coordRange;
        private OUTER_BORDER outerBorder = OUTER_BORDER.是;
        /// <summary>
        /// Default border thickness of 100, passed to the data record without scaling.
        /// </summary>
        private int borderThickness = 100;
        private BLACK_BORDER blackOutterBorder = BLACK_BORDER.是;
        /// <summary>
        /// Border color defaults to black; only its R, G and B bytes reach the data record, so
        /// alpha is not kept.
        /// </summary>
        private Color borderColor = Color.Black;

        /// <summary>
        /// 显示方式
        /// </summary>
        [Category("\t经纬网"), DisplayName("\t\t\t\t\t\t显示方式")]
        public SHOWMODE ShowMode
        {
            // The tab characters at the front of category and display names are invisible in the
            // grid but sort before letters, so more leading tabs place an entry earlier when the
            // grid sorts alphabetically.
            get { return showMode; }
            set
            {
                showMode = value;
                // Every setter in this class follows the same pattern: store the value, then call
                // RCSGridPropertyChange so the owner can react. A null iChange makes any setter
                // throw NullReferenceException.
                iChange.RCSGridPropertyChange();
            }
        }

        /// <summary>
        /// 网格步长
        /// </summary>
        [Category("\t经纬网"), DisplayName("\t\t\t\t\t\t网格步长"), TypeConverter(typeof(ExpandableObjectConverter))]
        public NetStep Step
        {
            get { return step; }
            set
            {
                // Only replacing the whole NetStep object notifies here. Changes to its X or Y go
                // through NetStep itself, which was handed the same iChange when the constructor
                // built it.
                step = value;
                iChange.RCSGridPropertyChange();
            }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        [Editor(typeof(PropertyEditorColor), typeof(UITypeEditor)), Category("\t经纬网"), DisplayName("\t\t\t\t\t\t颜色")]
        public Color GridColor
        {
            get { return gridColor; }
            set
            {
                gridColor = value;
                // Any alpha in the chosen color is kept in this field but dropped when FillData
                // splits the color into R, G and B.
                iChange.RCSGridPropertyChange();
            }
        }

        /// <summary>
        /// 文本高度
        /// </summary>
        [Category("文本"), DisplayName("\t\t\t\t\t\t文字高度")]
        public int TextHeight
        {
            get { return textHeight; }
            set
            {
                // No range check is made, so zero or negative heights are stored and passed on as
                // given.
                textHeight = value;
                iChange.RCSGridPropertyChange();
            }
        }

        /// <summary>
        /// 标注模式
        /// </summary>
        [Category("文本"), DisplayName("\t\t\t\t\t\t标注方式")]
        public NOTATION_MODE NotatioinMode
        {
            get { return notatioinMode; }
            set
            {
                // NOTATION_MODE members run from 0 to 4, and FillData passes the chosen integer to
                // the data record unchanged.
                notatioinMode = value;
                iChange.RCSGridPropertyChange();
            }
        }

        /// <summary>
        /// 坐标范围
        /// </summary>
        [Category("高级设置"), DisplayName("\t\t\t\t\t\t坐标范围"), TypeConverter(typeof(ExpandableObjectConverter))]
        public NetCoordinateRange CoordRange
        {
            get { return coordRange; }
            set
            {
                // As with Step, this notifies only when the whole range object is replaced;
                // editing Left, Top, Right or Bottom goes through the range object itself.
                coordRange = value;
                iChange.RCSGridPropertyChange();
            }
        }
        /// <summary>
        /// 是否显示外边框
        /// </summary>
        [Category("边框"), DisplayName("\t\t\t\t\t\t显示外边框")]
        public OUTER_BORDER OuterBorder
        {
            get { return outerBorder; }
            set
            {
                outerBorder = value;
                iChange.RCSGridPropertyChange();
            }
        }

        /// <summary>
        /// 边框厚度
        /// </summary>
        [Category("边框"), DisplayName("\t\t\t\t\t\t边框厚度")]
        public int BorderThickness
        {
            get { return borderThickness; }
            set
            {
                borderThickness = value;
                iChange.RCSGridPropertyChange();
            }
        }

        /// <summary>
        /// 是否显示为黑边
        /// </summary>
        [Category("边框"), DisplayName("\t\t\t\t\t\t显示为黑边框")]
        public BLACK_BORDER BlackOutterBorder
        {
            get { return blackOutterBorder; }
            set
            {
                // BLACK_BORDER and OUTER_BORDER both map 否 to 0 and 是 to 1, which is the integer
                // form FillData writes.
                blackOutterBorder = value;
                iChange.RCSGridPropertyChange();
            }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [Category("边框"), DisplayName("\t\t\t\t\t\t颜色"), Editor(typeof(PropertyEditorColor), typeof(UITypeEditor))]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                iChange.RCSGridPropertyChange();
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="iChange">修改接口</param>
        public RectangularNetGridProperty(IRectangularNetGridPropertyChange iChange)
        {
            // The interface is stored before the child objects are created because each of them
            // receives the same reference. Fields are assigned directly here rather than through
            // the setters, so construction raises no change notifications.
            this.iChange = iChange;

            // Default grid step of 25 on both axes.
            this.step = new NetStep(25f, 25f, iChange);//网格步长
            this.coefficient = new NetCoefficient(1, 1, iChange);//系数
            this.baseNumber = new NetBase(0, 0, iChange);//基数
            // The coordinate range starts as all zeros, and FillData sends those zeros until a
            // caller sets real bounds.
            this.coordRange = new NetCoordinateRange(0, 0, 0, 0, iChange);//坐标范围
            // showMode and gridColor get their defaults here rather than at their declarations:
            // curve mode, drawn in black.
            this.showMode = SHOWMODE.曲线;
            this.gridColor = Color.Black;
        }

        /// <summary>
        /// 获取填充数据
        /// </summary>
        /// <param name="data"></param>
        public void FillData(ref EltaVikDrawLib.RectangularCSGridData data)
        {
            // Copies every exposed setting into the caller's record. Enums go out as their integer
            // values; for example, NOTATION_MODE.上边右边 becomes 2. Colors are split into separate R,
            // G and B bytes with alpha dropped. The ref parameter lets the writes reach the
            // caller's variable even if the record type is a value type.
            data.blackOutterBorder = (int)BlackOutterBorder;
            data.borderColorR = BorderColor.R;
            data.borderColorG = BorderColor.G;
            data.borderColorB = BorderColor.B;
            data.borderThickness = BorderThickness;
            // Range and step values are read from the nested objects at the moment of the call, so
            // later edits to those objects need another FillData to be seen.
            data.left = CoordRange.Left;
            data.top = CoordRange.Top;
            data.right = CoordRange.Right;
            data.bottom = CoordRange.Bottom;
            data.gridColorR = GridColor.R;
            data.gridColorG = GridColor.G;
            data.gridColorB = GridColor.B;
            data.isShowOutBorder = (int)OuterBorder;
            data.notatioinMode = (int)NotatioinMode;
            data.showMode = (int)ShowMode;
            data.stepX = Step.X;
            data.stepY = Step.Y;
            // TextHeight and BorderThickness are copied as plain ints without conversion.
            data.textHeight = TextHeight;
        }

        /// <summary>
        /// Reverse of FillData: it writes each field back through the public setters. Loading
        /// therefore fires RCSGridPropertyChange once for each of the eight top-level settings it
        /// assigns, plus whatever the nested range and step objects do. A listener triggered early
        /// in the sequence sees a mix of new and old values.
        /// </summary>
        public void GetData(EltaVikDrawLib.RectangularCSGridData data)
        {
            // Integer-to-enum casts do not check the value, so a number outside the defined
            // members is stored as is rather than rejected.
            BlackOutterBorder = (BLACK_BORDER)data.blackOutterBorder;
            // Color.FromArgb with three components gives a fully opaque color, so a round trip
            // through FillData and GetData always ends with alpha 255.
            BorderColor = Color.FromArgb(data.borderColorR, data.borderColorG, data.borderColorB);
            BorderThickness = data.borderThickness;
            // The existing CoordRange and Step objects are updated in place rather than replaced,
            // so their own setters run instead of this class's CoordRange and Step setters.
            CoordRange.Left = data.left;
            CoordRange.Top = data.top;
            CoordRange.Right = data.right;
            CoordRange.Bottom = data.bottom;
            GridColor = Color.FromArgb(data.gridColorR, data.gridColorG, data.gridColorB);
            OuterBorder = (OUTER_BORDER)data.isShowOutBorder;
            NotatioinMode = (NOTATION_MODE)data.notatioinMode;
            ShowMode = (SHOWMODE)data.showMode;
            Step.X = data.stepX;
            Step.Y = data.stepY;
            TextHeight = data.textHeight;
        }  
    }

    /// <summary>
    /// 另存为符号属性文件
    /// </summary>
    public class SaveAsSymbolProperty
    {
        private string symbolFileName;
        private string symbolName;
        //符号标准范围
        private CoordinateRange coordRange;
        //属性改变接口对象
        private IRectangularCSGridPropertyChange iChange;

        /// <summary>
        /// 另存为符号属性函数
        /// </summary>
        /// <param name="iChange"></param>
        public SaveAsSymbolProperty(IRectangularCSGridPropertyChange iChange)
        {
            // The change interface is stored first because the range object is built with the same
            // reference.
            this.iChange = iChange;
            // The standard range starts as a unit-sized square built from ±0.5 values around the
            // origin.
            this.coordRange = new CoordinateRange(-0.5, 0.5, 0.5, -0.5, iChange);
        }

        /// <summary>
        /// 符号库文件名
        /// </summary>
        [DisplayName("\t\t\t\t\t\t符号库文件名"), Editor("UCDraw.Editor.OpenFileEditor, UCDraw", typeof(UITypeEditor))]
        public string SymbolFileName
        {
            // The editor is named by an assembly-qualified type string, so the type is resolved at
            // run time and this assembly needs no compile-time reference to it.
            get { return symbolFileName; }
            // The file name and symbol name setters store the value without notifying iChange;
            // only replacing the range notifies.
            set { symbolFileName = value; }
        }

        /// <summary>
        /// 符号名
        /// </summary>
        [DisplayName("\t\t\t\t\t\t符号名")]
        public string SymbolName
        {
            get { return symbolName; }
            set { symbolName = value; }
        }

        /// <summary>
        /// 符号标准范围
        /// </summary>
        [DisplayName("\t\t\t\t\t\t符号标准范围"), TypeConverter(typeof(ExpandableObjectConverter))]
        public CoordinateRange SymbolStandardRange
        {
            get
            {
                return coordRange;
            }

            set
            {
                coordRange = value;
                iChange.RCSGridPropertyChange();
            }
        }
    }

    /// <summary>
    /// 井位矢量成图地层属性对应关系
    /// </summary>
    public class ScatterPointInfoProperty: IPropertyFileImport
    {
        /// <summary>
        /// 图形修改接口
        /// </summary>
        private IRectangularCSGridPropertyChange iChange = null;

        /// <summary>
        /// 参数脚本体所在列的长度
        /// </summary>
        [Browsable(false)]
        public string ColumnLength { get; set; }

        /// <summary>
        /// 层位
        /// </summary>
        private string horizon = "无";
        /// <summary>
        /// 横向坐标
        /// </summary>
        private string x = "无";
        /// <summary>
        /// 纵向坐标
        /// </summary>
        private string y = "无";
        /// <summary>
        /// 垂向坐标
        /// </summary>
        private string z = "无";

        /// <summary>
        /// 井位矢量成图属性函数
        /// </summary>
        public ScatterPointInfoProperty()
        {
        }

        /// <summary>
        /// 井位矢量成图属性函数
        /// </summary>
        /// <param name="iChange"></param>
        public ScatterPointInfoProperty(IRectangularCSGridPropertyChange iChange)
        {
        }

        /// <summary>
        /// 层位
        /// </summary>
        [Category("\t属性"), DisplayName("\t\t\t\t\t\t\t层位"),
        Description("如:T0数据，深度数据，...")]
        [TypeConverter(typeof(ScatterColumnCorrespondConvert))]
        public string Horizon
        {
            // The mapping properties hold column names chosen in the grid and start at the
            // placeholder "无". Their setters only store the value and raise no change
            // notification.
            get { return horizon; }
            set
            {
                horizon = value;
            }
        }

        /// <summary>
        /// 横向坐标
        /// </summary>
        [Category("\t属性"), DisplayName("\t\t\t\t\t\tX"),
        Description("如:T0数据，深度数据，...")]
        [TypeConverter(typeof(ScatterColumnCorrespondConvert))]
        public string X
        {
            get { return x; }
            set
            {
                x = value;
            }
        }

        /// <summary>
        /// 纵向坐标
        /// </summary>
        [Category("\t属性"), DisplayName("\t\t\t\t\tY"),
        Description("如:T0数据，深度数据，...")]
        [TypeConverter(typeof(ScatterColumnCorrespondConvert))]
        public string Y
        {
            get { return y; }
            set
            {
                y = value;
            }
        }

        /// <summary>
        /// 垂向坐标
        /// </summary>
        [Category("\t属性"), DisplayName("\t\t\t\tZ"),
        Description("如:T0数据，深度数据，...")]
        [TypeConverter(typeof(ScatterColumnCorrespondConvert))]
        public string Z
        {
            get { return z; }
            set
            {
                z = value;
            }
        }

        /// <summary>
        /// Serializes this object's public read/write properties with XmlSerializer. It returns an
        /// indented XML fragment with no declaration as a string.
        /// </summary>
        public string SerialXml()
        {
            System.Xml.XmlWriterSettings oSettings = new System.Xml.XmlWriterSettings();
            oSettings.Indent = true;
            oSettings.IndentChars = "    ";
            oSettings.NewLineChars = "\r\n";
            // The writer encodes with Encoding.Default, and the bytes are decoded with the same
            // encoding at the end, so the text round-trips through the memory stream.
            oSettings.Encoding = System.Text.Encoding.Default;
            oSettings.OmitXmlDeclaration = true;

            // The stream is read only after the using block disposes the writer, which flushes all
            // pending output. Calling ToArray inside the block could return incomplete XML.
            System.IO.MemoryStream oMStream = new System.IO.MemoryStream();
            using (System.Xml.XmlWriter oWriter = System.Xml.XmlWriter.Create(oMStream, oSettings))
            {
                System.Xml.Serialization.XmlSerializerNamespaces oNS = new System.Xml.Serialization.XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // the default xsi and xsd namespace declarations to the root element.
                oNS.Add(System.String.Empty, System.String.Empty);
                // The serializer is built from the runtime type, so a derived class would be
                // written with its own members and root element name.
                System.Xml.Serialization.XmlSerializer oSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                oSerializer.Serialize(oWriter, this, oNS);
            }
            // TrimStart removes a byte-order-mark character in case the encoding wrote a preamble
            // at the start of the stream.
            return System.Text.Encoding.Default.GetString(oMStream.ToArray()).TrimStart('\uFEFF');
        }
    }

    /// <summary>
    /// 光滑色标属性类
    /// </summary>
    [Serializable]
    [DisplayName("曲面")]
    public class SfMeshColor
    {
        /// <summary>
        /// 自定义光滑色标数组元素类
        /// </summary>
        [Serializable, TypeConverter(typeof(BaseExpandableConverter)), DisplayName("")]
        public class SfmcAlphaItem
        {
            /// <summary>
            /// 占比
            /// </summary>
            [XmlAttribute, Browsable(false)]
            public double P { get; set; }

            /// <summary>
            /// 透明度
            /// </summary>
            [XmlAttribute, Browsable(false)]
            public double A { get; set; }

            /// <summary>
            /// 构造函数
            /// </summary>
            public SfmcAlphaItem() { }

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="p"></param>
            /// <param name="a"></param>
            public SfmcAlphaItem(double p, double a) { P = p; A = a; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        [XmlAttribute]
        public int Number { get; set; }

        /// <summary>
        /// 透明个数
        /// </summary>
        [XmlAttribute]
        public int AlphaNum { get; set; }

        /// <summary>
        /// 扭曲距离
        /// </summary>
        [XmlAttribute]
        public double Scale { get; set; }

        /// <summary>
        /// 扭曲方向
        /// </summary>
        [XmlAttribute]
        public double Rotate { get; set; }

        /// <summary>
        /// 偏移
        /// </summary>
        [XmlAttribute]
        public double Offset { get; set; }

        /// <summary>
        /// 是否使用值恒定数
        /// </summary>
        [XmlAttribute]
        public int FixedNum { get; set; }

        /// <summary>
        /// 无定义颜色RGB或者灰度值
        /// </summary>
        [XmlAttribute]
        public int ColUndef { get; set; }

        /// <summary>
        /// 标示信息
        /// </summary>
        [XmlIgnore]
        public int Flag
        {
            // Flag packs settings into bits: 0x2 is always set and bit 0x1 follows Loop. The value
            // is 3 when Loop is true and 2 when it is false. It is computed on each read and
            // ignored by XML serialization.
            get
            {
                int nRet = 0x3;

                if (Loop)
                {
                    nRet |= 0x1;
                }
                else
                {
                    // Clearing 0x1 from the starting 0x3 leaves 2.
                    nRet &= ~0x1;
                }
                return nRet;
            }
        }

        /// <summary>
        /// 自定义光滑色标数组元素
        /// </summary>
        [XmlElement("AlphaItem")]
        [TypeConverter(typeof(BaseCollectionConverter))]
        public List<SfmcAlphaItem> AlphaItems { get; set; } = new List<SfmcAlphaItem>();

        /// <summary>
        /// 自定义颜色色标数组
        /// </summary>
        [XmlElement("Item")]
        [TypeConverter(typeof(BaseCollectionConverter))]
        [Editor(@"EltaVik.SigmaDrawerStyle.PropertyEditorGradientColor, EltaVik.SigmaDrawerStyle", typeof(UITypeEditor))]
        public EltaVik.SigmaDrawerUtil.GradientColors Items { get; set; } = new EltaVik.SigmaDrawerUtil.GradientColors();

        /// <summary>
        /// 循环色标
        /// </summary>
        [XmlAttribute]
        public bool Loop { get; set; } = true;

        /// <summary>
        /// 克隆函数
        /// </summary>
        /// <returns></returns>
        public SfMeshColor Clone()
        {
            // Builds a deep copy. Alpha entries are recreated from their P and A values, and
            // gradient items are copied through their own Clone. Adding to or removing from the
            // copy's lists leaves this instance unchanged.
            SfMeshColor tRet = new SfMeshColor();

            tRet.Number = Number;
            tRet.AlphaNum = AlphaNum;
            tRet.Scale = Scale;
            tRet.Rotate = Rotate;
            tRet.Offset = Offset;
            tRet.FixedNum = FixedNum;
            tRet.ColUndef = ColUndef;
            // The list made by the property initializer is replaced by a fresh one filled from
            // this instance.
            tRet.AlphaItems = new List<SfmcAlphaItem>();
            foreach (SfmcAlphaItem sai in AlphaItems)
            {
                tRet.AlphaItems.Add(new SfmcAlphaItem(sai.P, sai.A));
            }
            tRet.Items = new EltaVik.SigmaDrawerUtil.GradientColors();
            // Each gradient entry is copied through GradientColorItem.Clone rather than shared by
            // reference.
            foreach (EltaVik.SigmaDrawerUtil.GradientColorItem e in Items)
            {
                tRet.Items.Add(e.Clone());
            }
            // ZMax and ZMin are set explicitly after the items are added to the new collection.
            tRet.Items.ZMax = Items.ZMax;
            tRet.Items.ZMin = Items.ZMin;
            tRet.Loop = Loop;

            return tRet;
        }

        /// <summary>
        /// 返回当前的Dfd格式定义的_MeshColor字符串 
        /// </summary>
        /// <returns></returns>
        public string ToDfdString()
        {
            // Writes the _MeshColor block in this order: the tag, a blank line, a header line, a
            // line of Scale, Rotate and Offset, one line per gradient item, one line per alpha
            // entry, then a closing blank line. The header holds Number, AlphaNum, Flag and
            // ColUndef.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("_MeshColor");
            sb.AppendLine();

            // Example: Number 64, AlphaNum 2, Loop true and ColUndef 0 produce the header "64 2 3
            // 0". Values are formatted by string interpolation, which uses the current culture.
            sb.AppendLine($"{Number} {AlphaNum} {Flag} {ColUndef}");
            sb.AppendLine($"{Scale} {Rotate} {Offset}");
            foreach (EltaVik.SigmaDrawerUtil.GradientColorItem gci in Items)
            {
                // Each gradient line is Z, R, G, B and the Smooth value cast to int, separated by
                // single spaces.
                sb.AppendLine($"{gci.Z} {gci.R} {gci.G} {gci.B} {(int)gci.Smooth}");
            }
            foreach (SfmcAlphaItem sai in AlphaItems)
            {
                // Alpha lines carry the proportion P and the opacity A in list order. Number and
                // AlphaNum in the header are written as stored and are not derived from the list
                // lengths.
                sb.AppendLine($"{sai.P} {sai.A}");
            }
            sb.AppendLine();

            return sb.ToString();
        }
    }

    /// <summary>
    /// Four bytes in blue, green, red, reserved order, the same member order as the Windows RGBQUAD
    /// structure.
    /// </summary>
    public struct tagRGBQUAD
    {
        public byte rgbBlue { get; set; }

        public byte rgbGreen { get; set; }

        public byte rgbRed { get; set; }

        public byte rgbReserved { get; set; }
    };

    /// <summary>
    /// 曲面平滑属性
    /// </summary>
    public class SurfaceSmoothProperty
    {
        /// <summary>
        /// 平滑系数
        /// </summary>
        private double coefficient = 1.0;

        /// <summary>
        /// 平滑次数
        /// </summary>
        private int smoothNumber = 10;

        /// <summary>
        /// 平滑系数
        /// </summary>
        [Category("\t"), DisplayName("\t\t\t\t\t\t平滑系数")]
        public double Coefficient
        {
            get
            {
                return coefficient;
            }
            set
            {
                // Any value below 0.000001, including zero and negatives, is refused. A message
                // box appears and the previous coefficient (1.0 by default) is kept, so the setter
                // never throws and the caller gets no error back.
                if (value < 0.000001)
                {
                    MessageBox.Show("输入非法。请输入大于0的值。", "提示");
                }
                else
                    this.coefficient = value;
            }
        }

        /// <summary>
        /// 平滑次数
        /// </summary>
        [Category("\t"), DisplayName("\t\t\t\t\t\t平滑次数")]
        public int SmoothNumber
        {
            get
            {
                return this.smoothNumber;
            }
            set
            {
                // Zero and negative counts are refused the same way; the default of 10, or the
                // last accepted count, stays in place.
                if (value <= 0)
                {
                    MessageBox.Show("输入非法。请输入大于0的值。", "提示");
                }
                else
                    this.smoothNumber = value;
            }
        }

        /// <summary>
        /// 属性页类
        /// </summary>
        public SurfaceSmoothProperty() 
        { 
        }
    }

    /// <summary>
    /// 图形文字序列化
    /// </summary>
    public class WellFontEx
    {
        /// <summary>
        /// 字体名称
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("FN")]
        public string FontName { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("W")]
        public float Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("H")]
        public float Height { get; set; }

        /// <summary>
        /// 粗体
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("B")]
        public int Weight { get; set; }

        /// <summary>
        /// 斜体
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("I")]
        public bool Italic { get; set; }

        /// <summary>
        /// 下划线
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("U")]
        public bool Underline { get; set; }

        /// <summary>
        /// 中划线
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("S")]
        public bool StrikeOut { get; set; }

        /// <summary>
        /// 间隔
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PF")]
        public double Space { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("C")]
        public string FontColorString
        {
            // FontColorString is the serialized form of FontColor. ColorTranslator.ToHtml writes a
            // known color by name and others as #RRGGBB, and FromHtml parses the text back when
            // the XML is read. Alpha is not part of that text.
            get
            {
                return System.Drawing.ColorTranslator.ToHtml(FontColor);
            }
            set
            {
                FontColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// Backing field for FontColor; it holds Color.Empty until a color is assigned.
        /// </summary>
        private System.Drawing.Color _FontColor;
        /// <summary>
        /// 颜色
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Color FontColor
        {
            get
            {
                return _FontColor;
            }
            set
            {
                _FontColor = value;
            }
        }

        /// <summary>
        /// 上下标标志
        /// 0-正常，1-上标，2-下标
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("SP")]
        public int Script { get; set; }

        /// <summary>
        /// 字符串
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string Text { get; set; }

        /// <summary>
        /// 返回字体名称
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The grid shows the font by its name; a null FontName yields a null string here.
            return FontName;
        }

        /// <summary>
        /// 字体转换函数
        /// </summary>
        public static System.Drawing.Font ToFont(WellFontEx fontEx)
        {
            //转换图形字体的字体样式
            System.Drawing.FontStyle fontStyle = new System.Drawing.FontStyle();
            // Only a weight of exactly 800 maps to Bold, matching what FromFont writes; any other
            // weight gives a regular face. The size passed to Font is Height divided by 2.8,
            // undoing FromFont, and a null FontName falls back to 宋体.
            if (fontEx.Weight == 800)
            {
                 fontStyle |=System.Drawing.FontStyle.Bold;
            }
            if (fontEx.Italic)
            {
                fontStyle |= System.Drawing.FontStyle.Italic;
            }
            if (fontEx.Underline)
            {
                fontStyle |= System.Drawing.FontStyle.Underline;
            }
            if (fontEx.StrikeOut)
            {
                fontStyle |= System.Drawing.FontStyle.Strikeout;
            }
            //generate font and return
            return new System.Drawing.Font(fontEx.FontName ?? "宋体", fontEx.Height / 2.8f, fontStyle);
        }

        /// <summary>
        ///图字体转换
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        public static WellFontEx FromFont(System.Drawing.Font font)
        {
            WellFontEx f = new WellFontEx();
            f.FontName = font.Name;
            // Height is the font size times 2.8, and Width is 0.4 of that; a font of size 10 gives
            // Height 28 and Width 11.2. Space, Script, Text and the color stay at their defaults.
            f.Width = font.Size * 0.4f * 2.8f;
            f.Height = font.Size * 2.8f;
            // Bold becomes weight 800 and anything else 0, and 800 is the one value ToFont checks.
            f.Weight = font.Bold ? 800 : 0;
            f.Italic = font.Italic;
            f.Underline = font.Underline;
            f.StrikeOut = font.Strikeout;
            return f;
        }
    }

    /// <summary>
    /// 井位矢量成图井属性对应关系
    /// </summary>
    public class WellPositionProperty:IPropertyFileImport
    {
        /// <summary>
        /// 图形修改接口
        /// </summary>
        private IRectangularCSGridPropertyChange iChange = null;

        /// <summary>
        /// 参数脚本体所在列的长度
        /// </summary>
        [Browsable(false)]
        public string ColumnLength { get; set; }

        /// <summary>
        /// 层位
        /// </summary>
        private string horizon = "无";
        /// <summary>
        /// 井口X
        /// </summary>
        private string xStart = "无";
        /// <summary>
        /// 井底X
        /// </summary>
        private string xEnd = "无";
        /// <summary>
        /// 井口Y
        /// </summary>
        private string yStart = "无";
        /// <summary>
        /// 井底Y
        /// </summary>
        private string yEnd = "无";
        /// <summary>
        /// 井名称
        /// </summary>
        private string wellName = "无";

        /// <summary>
        /// 井位矢量成图属性函数
        /// </summary>
        public WellPositionProperty()
        {
        }

        /// <summary>
        /// 井位矢量成图属性函数
        /// </summary>
        /// <param name="iChange"></param>
        public WellPositionProperty(IRectangularCSGridPropertyChange iChange)
        {
        }

        /// <summary>
        /// 层位
        /// </summary>
        [Category("\t属性"), DisplayName("\t\t\t\t\t\t层位"),
        Description("需要：井口坐标、目的层坐标")]
        [TypeConverter(typeof(WellPositionPropertyCorrespondConvert))]
        public string Horizon
        {
            // These six mapping properties follow the same pattern as ScatterPointInfoProperty.
            // They store column names, default to the placeholder "无", and raise no change
            // notification when set.
            get { return horizon; }
            set
            {
                horizon = value;
            }
        }

        /// <summary>
        /// 井口X
        /// </summary>
        [Category("\t属性"), DisplayName("\t\t\t\t\t井口X"),
        Description("需要：井口坐标、目的层坐标")]
        [TypeConverter(typeof(WellPositionPropertyCorrespondConvert))]
        public string XStart
        {
            get { return xStart; }
            set
            {
                xStart = value;
            }
        }

        /// <summary>
        /// 井口Y
        /// </summary>
        [Category("\t属性"), DisplayName("\t\t\t\t井口Y"),
        Description("需要：井口坐标、目的层坐标")]
        [TypeConverter(typeof(WellPositionPropertyCorrespondConvert))]
        public string YStart
        {
            get { return yStart; }
            set
            {
                yStart = value;
            }
        }

        /// <summary>
        /// 井底X
        /// </summary>
        [Category("\t属性"), DisplayName("\t\t\t井底X"),
        Description("需要：井口坐标、目的层坐标")]
        [TypeConverter(typeof(WellPositionPropertyCorrespondConvert))]
        public string XEnd
        {
            get { return xEnd; }
            set
            {
                xEnd = value;
            }

        }

        /// <summary>
        ///井底Y
        /// </summary>
        [Category("\t属性"), DisplayName("\t\t井底Y"),
        Description("需要：井口坐标、目的层坐标")]
        [TypeConverter(typeof(WellPositionPropertyCorrespondConvert))]
        public string YEnd
        {
            get { return yEnd; }
            set
            {
                yEnd = value;
            }
        }

        /// <summary>
        /// 井名称
        /// </summary>
        [Category("\t属性"), DisplayName("\t名称"),
        Description("需要：井口坐标、目的层坐标")]
        [TypeConverter(typeof(WellPositionPropertyCorrespondConvert))]
        public string WellName
        {
            get { return wellName; }
            set { wellName = value; }
        }

        /// <summary>
        /// Same serialization as ScatterPointInfoProperty.SerialXml. It produces an indented
        /// fragment without declaration or xsi/xsd namespace attributes. The text is read from the
        /// memory stream after the writer is disposed and stripped of any leading byte-order mark.
        /// </summary>
        public string SerialXml()
        {
            System.Xml.XmlWriterSettings oSettings = new System.Xml.XmlWriterSettings();
            oSettings.Indent = true;
            oSettings.IndentChars = "    ";
            oSettings.NewLineChars = "\r\n";
            oSettings.Encoding = System.Text.Encoding.Default;
            oSettings.OmitXmlDeclaration = true;

            System.IO.MemoryStream oMStream = new System.IO.MemoryStream();
            using (System.Xml.XmlWriter oWriter = System.Xml.XmlWriter.Create(oMStream, oSettings))
            {
                System.Xml.Serialization.XmlSerializerNamespaces oNS = new System.Xml.Serialization.XmlSerializerNamespaces();
                oNS.Add(System.String.Empty, System.String.Empty);
                System.Xml.Serialization.XmlSerializer oSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                oSerializer.Serialize(oWriter, this, oNS);
            }
            return System.Text.Encoding.Default.GetString(oMStream.ToArray()).TrimStart('\uFEFF');
        }
    }

}

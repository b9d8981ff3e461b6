/*
 * Holds, for a property grid, a column choice for each of seven inputs (层位, X, Y, 名称, 井斜角, 方位角 and
 * 垂深) and can write those choices out as XML. It is laid out like the slant-depth variant, but its
 * last input is the vertical-depth column and its converter is
 * AverageMethodSecondColumnCorrespondConvert. SerialXml turns the current values into an indented,
 * declaration-free XML fragment.
 */
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using EltaVik.SigmaDrawerStyle.Converter;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// Display names have leading tabs falling from six on 层位 to none on 垂深. Because a tab sorts
    /// before printable characters, a grid ordering entries by display name shows them in
    /// declaration order.
    /// </summary>
    public class AverageMethodSecondProperty : IPropertyFileImport
    {
        private IRectangularCSGridPropertyChange iChange;
        /// <summary>
        /// Each column choice defaults to "无", which is what gets serialized until a column is
        /// chosen.
        /// </summary>
        private string horizon = "无";
        private string x = "无";
        private string y = "无";
        private string averageSecondName = "无";
        private string inclinationAngle = "无";

        private string azimuth = "无";
        private string vDepth = "无";

        /// <summary>
        /// Required because XmlSerializer cannot be built for a type that lacks a public
        /// parameterless constructor.
        /// </summary>
        public AverageMethodSecondProperty()
        {

        }

        public AverageMethodSecondProperty(IRectangularCSGridPropertyChange iChange)
        {
        }

        /// <summary>
        /// 是否导入文件
        /// </summary>
        [Browsable(false)]
        public string? ColumnLength { get; set; }

        /// <summary>
        /// 层位(需匹配层位列名)
        /// </summary>
        [Category("\t属性")]
        [DisplayName("\t\t\t\t\t\t层位")]
        [Description("需要：井口坐标、垂深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodSecondColumnCorrespondConvert))]
        public string Horizon { get => horizon; set => horizon = value; }

        /// <summary>
        /// X分区
        /// </summary>
        [Category("\t属性")]
        [DisplayName("\t\t\t\t\tX")]
        [Description("需要：井口坐标、垂深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodSecondColumnCorrespondConvert))]
        public string X { get => x; set => x = value; }

        /// <summary>
        /// Y分区
        /// </summary>

        [Category("\t属性")]
        [DisplayName("\t\t\t\tY")]
        [Description("需要：井口坐标、垂深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodSecondColumnCorrespondConvert))]
        public string Y { get => y; set => y = value; }

        /// <summary>
        /// 平均姓氏名（需添加性名列名）
        /// </summary>
        [Category("\t属性")]
        [DisplayName("\t\t\t名称")]
        [Description("需要：井口坐标、垂深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodSecondColumnCorrespondConvert))]
        public string AverageSecondName { get => averageSecondName; set => averageSecondName = value; }
        /// <summary>
        /// 井斜角（需添加井斜角列名）
        /// </summary>
        [Category("\t属性")]
        [DisplayName("\t\t井斜角")]
        [Description("需要：井口坐标、垂深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodSecondColumnCorrespondConvert))]
        public string WellInclinationAngle { get => inclinationAngle; set => inclinationAngle = value; }

        /// <summary>
        /// 方位角（需添加方位角列名）
        /// </summary>
        [Category("\t属性")]
        [DisplayName("\t方位角")]
        [Description("需要：井口坐标、垂深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodSecondColumnCorrespondConvert))]
        public string Azimuth { get => azimuth; set => azimuth = value; }

        /// <summary>
        /// 垂深
        /// </summary>
        [Category("\t属性")]
        [DisplayName("垂深")]
        [Description("需要：井口坐标、垂深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodSecondColumnCorrespondConvert))]
        public string VerticalDepth { get => vDepth; set => vDepth = value; }

        /// <summary>
        /// Serializes every public read/write property of the runtime type, including the
        /// non-browsable ColumnLength. That element is omitted while its value is null.
        /// </summary>
        public string SerialXml()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.NewLineChars = "\r\n";
            // Decoding at the end uses the same encoding, so the written text round-trips
            // unchanged.
            settings.Encoding = Encoding.Default;
            settings.OmitXmlDeclaration = true;

            MemoryStream stream = new MemoryStream();
            // The stream is read only once this block has disposed the writer, so all buffered XML
            // has been flushed into it.
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // An empty prefix bound to the empty namespace keeps xmlns:xsi and xmlns:xsd off
                // the root element.
                namespaces.Add(string.Empty, string.Empty);

                // The root element takes the runtime type's name, for example
                // <AverageMethodSecondProperty>.
                XmlSerializer ser = new XmlSerializer(this.GetType());
                ser.Serialize(writer, this, namespaces);
            }
            // Strips a leading U+FEFF byte-order mark if the encoding wrote one.
            return Encoding.Default.GetString(stream.ToArray()).TrimStart('\uFEFF');
        }
    }
}

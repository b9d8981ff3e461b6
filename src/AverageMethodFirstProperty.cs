/*
 * Holds, for a property grid, a column choice for each of seven inputs (层位, X, Y, 名称, 井斜角, 方位角 and
 * 斜深) and can write those choices out as XML. Each choice is a string that starts as "无" and is
 * edited through AverageMethodFirstColumnCorrespondConvert. SerialXml serializes the object's
 * current values into an indented XML fragment with no declaration and no namespace attributes.
 */
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using EltaVik.SigmaDrawerStyle.Converter;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// The display names carry leading tabs, from six on 层位 down to none on 斜深. A tab sorts before
    /// printable characters, so a grid that orders entries by display name lists them from 层位 down
    /// to 斜深.
    /// </summary>
    public class AverageMethodFirstProperty : IPropertyFileImport
    {
        private IRectangularCSGridPropertyChange iChange;
        /// <summary>
        /// Every column choice starts as "无", and SerialXml writes that value out unchanged if no
        /// column is ever picked.
        /// </summary>
        private string horizon = "无";
        private string x = "无";
        private string y = "无";
        private string averageFirstName = "无";
        private string inclinationAngle = "无";

        private string azimuth = "无";
        private string obliqueDepth = "无";

        /// <summary>
        /// XmlSerializer in SerialXml needs a public parameterless constructor to build a
        /// serializer for this type.
        /// </summary>
        public AverageMethodFirstProperty()
        {

        }


        public AverageMethodFirstProperty(IRectangularCSGridPropertyChange iChange)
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
        [Description("需要：井口坐标、斜深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodFirstColumnCorrespondConvert))]
        public string Horizon { get => horizon; set => horizon = value; }

        /// <summary>
        /// X分区
        /// </summary>
        [Category("\t属性")]
        [DisplayName("\t\t\t\t\tX")]
        [Description("需要：井口坐标、斜深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodFirstColumnCorrespondConvert))]
        public string X { get => x; set => x = value; }

        /// <summary>
        /// Y分区
        /// </summary>

        [Category("\t属性")]
        [DisplayName("\t\t\t\tY")]
        [Description("需要：井口坐标、斜深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodFirstColumnCorrespondConvert))]
        public string Y { get => y; set => y = value; }

        /// <summary>
        /// 平均姓氏名（需添加性名列名）
        /// </summary>
        [Category("\t属性")]
        [DisplayName("\t\t\t名称")]
        [Description("需要：井口坐标、斜深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodFirstColumnCorrespondConvert))]
        public string AverageFirstName { get => averageFirstName; set => averageFirstName = value; }
        /// <summary>
        /// 井斜角（需添加井斜角列名）
        /// </summary>
        [Category("\t属性")]
        [DisplayName("\t\t井斜角")]
        [Description("需要：井口坐标、斜深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodFirstColumnCorrespondConvert))]
        public string WellInclinationAngle { get => inclinationAngle; set => inclinationAngle = value; }

        /// <summary>
        /// 方位角（需添加方位角列名）
        /// </summary>
        [Category("\t属性")]
        [DisplayName("\t方位角")]
        [Description("需要：井口坐标、斜深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodFirstColumnCorrespondConvert))]
        public string Azimuth { get => azimuth; set => azimuth = value; }

        /// <summary>
        /// 斜深（需添加斜深列名）
        /// </summary>
        [Category("\t属性")]
        [DisplayName("斜深")]
        [Description("需要：井口坐标、斜深、井斜角、方位角")]
        [TypeConverter(typeof(AverageMethodFirstColumnCorrespondConvert))]
        public string ObliqueDepth { get => obliqueDepth; set => obliqueDepth = value; }

        /// <summary>
        /// Serializes the public read/write properties of the runtime type. ColumnLength is
        /// included despite Browsable(false), but its element is left out while it is null.
        /// </summary>
        public string SerialXml()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.NewLineChars = "\r\n";
            // The same encoding decodes the bytes at the end, so the text comes back as it was
            // written.
            settings.Encoding = Encoding.Default;
            settings.OmitXmlDeclaration = true;

            MemoryStream stream = new MemoryStream();
            // The bytes are read only after this block disposes the writer, which flushes any
            // output still buffered. Reading inside the block could return a truncated document.
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // its default xmlns:xsi and xmlns:xsd attributes to the root.
                namespaces.Add(string.Empty, string.Empty);

                // The root element is named after this.GetType(), for example
                // <AverageMethodFirstProperty> for this class.
                XmlSerializer ser = new XmlSerializer(this.GetType());
                ser.Serialize(writer, this, namespaces);
            }
            // TrimStart drops a leading U+FEFF byte-order mark if one was written at the start of
            // the stream.
            return Encoding.Default.GetString(stream.ToArray()).TrimStart('\uFEFF');
        }
    }
}

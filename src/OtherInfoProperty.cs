/*
 * Holds a layer name and a point-info kind that a property grid can edit, plus a hidden
 * column-length string, and can turn itself into indented XML text with XmlSerializer.
 */
namespace EltaVik.SigmaDrawerStyle {
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    public class OtherInfoProperty : IPropertyFileImport {
        public enum PointInfos { 点类信息, 散点数据, }

        IRectangularCSGridPropertyChange iChange;
        public OtherInfoProperty() {
        }

        public OtherInfoProperty(IRectangularCSGridPropertyChange iChange) {
        }

        [Browsable(false)]
        public string ColumnLength { get; set; }

        [Category("\t其他")]
        [DisplayName("\t\t\t\t\t层位")]
        public string Horizon { get; set; }
        /// <summary>
        /// Leading tabs in category and display names are not shown but do take part in sorting;
        /// this entry has one more tab than Horizon, so it sorts ahead of it.
        /// </summary>
        [Category("\t其他")]
        [DisplayName("\t\t\t\t\t\t类型")]
        public PointInfos PointType { get; set; }

        /// <summary>
        /// Serializes the runtime type of this object, so a subclass writes its own members too;
        /// the empty namespace pair keeps xmlns attributes off the root element.
        /// </summary>
        public string SerialXml() {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.NewLineChars = "\r\n";
            settings.Encoding = Encoding.Default;
            settings.OmitXmlDeclaration = true;
            using (MemoryStream ms = new MemoryStream()) {
                using (XmlWriter writer = XmlWriter.Create(ms, settings)) {
                    XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                    namespaces.Add(string.Empty, string.Empty);
                    XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                    xmlSerializer.Serialize(writer, this, namespaces);
                }
                // The inner using has already closed the writer, which flushes all output into the
                // stream before ToArray; TrimStart drops a byte-order-mark character if the
                // encoding wrote one.
                return Encoding.Default.GetString(ms.ToArray()).TrimStart('\uFEFF');
            }
        }
    }
}

/*
 * Records which input column feeds each value of a fraction point (horizon, X, Y, numerator and
 * denominator) so they can be chosen in a property grid. Each choice is a string that starts as
 * "无". FractionPointColumnCorrespondConvert provides the grid conversion for each choice.
 * SerialXml writes the current choices as an XML fragment with no declaration.
 */
using System.ComponentModel;
using EltaVik.SigmaDrawerStyle.Converter;
using System.Drawing.Design;
using SigmaDrawerStyle;
using System.Windows.Forms;
using System.Linq;
using System.Text;

namespace EltaVik.SigmaDrawerStyle
{
    public class FractionPointProperty : IPropertyFileImport
    {
        IRectangularCSGridPropertyChange iChange;
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to build a serializer for this
        /// type, so SerialXml depends on this one.
        /// </summary>
        public FractionPointProperty()
        {

        }
        public FractionPointProperty(IRectangularCSGridPropertyChange iChange)
        {

        }
        /// <summary>
        /// Hidden from the grid, but as a public read-write property it is still written by
        /// SerialXml; when null, the serializer leaves its element out.
        /// </summary>
        [Browsable(false)]
        public string ColumnLength { get; set; }
        string horizon = "无";
        /// <summary>
        /// The tabs affect ordering, not display: the grid sorts names as strings and a tab sorts
        /// before printable characters. So more tabs come first, giving Horizon (6), X (5), Y (4),
        /// Numerator (3), then Denominator (2).
        /// </summary>
        [System.ComponentModel.Category("\t属性")]
        [System.ComponentModel.DisplayName("\t\t\t\t\t\t层位")]
        [TypeConverter(typeof(FractionPointColumnCorrespondConvert))]
        public string Horizon
        {
            set
            {
                horizon = value;
            }
            get
            {
                return horizon;
            }
        }
        string x = "无";
        [System.ComponentModel.Category("\t属性")]
        [System.ComponentModel.DisplayName("\t\t\t\t\tX")]
        [TypeConverter(typeof(FractionPointColumnCorrespondConvert))]
        public string X
        {
            set
            {
                x = value;
            }
            get
            {
                return x;
            }
        }
        string y = "无";
        [System.ComponentModel.Category("\t属性")]
        [System.ComponentModel.DisplayName("\t\t\t\tY")]
        [TypeConverter(typeof(FractionPointColumnCorrespondConvert))]
        public string Y
        {
            set
            {
                y = value;
            }
            get
            {
                return y;
            }
        }
        string z = "无";
        string numerator = "无";
        [System.ComponentModel.Category("\t属性")]
        [System.ComponentModel.DisplayName("\t\t\t分子")]
        [TypeConverter(typeof(FractionPointColumnCorrespondConvert))]
        public string Numerator
        {
            set
            {
                numerator = value;
            }
            get
            {
                return numerator;
            }
        }
        string denominator = "无";
        [System.ComponentModel.Category("\t属性")]
        [System.ComponentModel.DisplayName("\t\t分母")]
        [TypeConverter(typeof(FractionPointColumnCorrespondConvert))]
        public string Denominator
        {
            set
            {
                denominator = value;
            }
            get
            {
                return denominator;
            }
        }
        /// <summary>
        /// The steps match DrawerStyle.SerialXml, except that the declaration is left out, so the
        /// result is a bare element that can be put inside other XML.
        /// </summary>
        public string SerialXml()
        {
            System.Xml.XmlWriterSettings setting = new System.Xml.XmlWriterSettings();
            setting.Indent = true;
            setting.IndentChars = "    ";
            setting.NewLineChars = "\r\n";
            setting.Encoding = Encoding.Default;
            setting.OmitXmlDeclaration = true;
            System.IO.MemoryStream mStream = new System.IO.MemoryStream();
            // The writer is disposed at the end of this block, which flushes it before the stream
            // is read below.
            using (System.Xml.XmlWriter xmlTextWriter = System.Xml.XmlWriter.Create(mStream, setting))
            {
                System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
                ns.Add(string.Empty, string.Empty);
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(this.GetType());
                xs.Serialize(xmlTextWriter, this, ns);
            }
            // Decodes with the same default encoding used for writing and drops a leading
            // byte-order mark if there is one.
            return Encoding.Default.GetString(mStream.ToArray()).TrimStart('\uFEFF');
        }
    }
}

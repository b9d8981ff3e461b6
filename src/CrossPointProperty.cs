/*
 * Maps named columns to the roles of a cross-point plot (horizon, X, Y and four quadrants) so they
 * can be edited in a property grid. Every role starts as the placeholder "无". SerialXml turns the
 * current object into an indented XML fragment with XmlSerializer, which needs the parameterless
 * constructor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using EltaVik.SigmaDrawerStyle.Converter;

namespace EltaVik.SigmaDrawerStyle
{
    public class CrossPointProperty : IPropertyFileImport
    {
        private IRectangularCSGridPropertyChange iChange;
        public CrossPointProperty()
        {
        }

        public CrossPointProperty(IRectangularCSGridPropertyChange iChange)
        {

        }
        [Browsable(false)]
        public string ColumnLength { get; set; }
        private List<string> categorys = new List<string>()
         {
             "属性", "其他", "杂项"
         };

        /// <summary>
        /// Every role defaults to the same placeholder text, and each one is edited through
        /// CrossPointColumnCorrespondConvert.
        /// </summary>
        private string horizon = "无";
        /// <summary>
        /// Tab counts fall from seven on Horizon to three on FourthZone. Among the three six-tab
        /// names, Latin X and Y sort before the CJK name, so the grid lists the roles in
        /// declaration order.
        /// </summary>
        [Category("属性")]
        [DisplayName("\t\t\t\t\t\t\t层位")]
        [TypeConverter(typeof(CrossPointColumnCorrespondConvert))]
        public string Horizon
        {
            get { return horizon; }
            set { horizon = value; }
        }

        private string x = "无";
        [Category("属性")]
        [DisplayName("\t\t\t\t\t\tX")]
        [TypeConverter(typeof(CrossPointColumnCorrespondConvert))]
        public string X
        {
            get { return x; }
            set { x = value; }
        }

        private string y = "无";
        [Category("属性")]
        [DisplayName("\t\t\t\t\t\tY")]
        [TypeConverter(typeof(CrossPointColumnCorrespondConvert))]
        public string Y
        {
            get { return y; }
            set { y = value; }
        }

        private string firstZone = "无";

        [Category("属性")]
        [DisplayName("\t\t\t\t\t\t第一象限")]
        [TypeConverter(typeof(CrossPointColumnCorrespondConvert))]
        public string FirstZone
        {
            get { return firstZone; }
            set { firstZone = value; }
        }

        private string secondZone = "无";
        [Category("属性")]
        [DisplayName("\t\t\t\t\t第二象限")]
        [TypeConverter(typeof(CrossPointColumnCorrespondConvert))]
        public string SecondZone
        {
            get { return secondZone; }
            set { secondZone = value; }
        }


        private string thirdZone = "无";
        [Category("属性")]
        [DisplayName("\t\t\t\t第三象限")]
        [TypeConverter(typeof(CrossPointColumnCorrespondConvert))]
        public string ThirdZone
        {
            get { return thirdZone; }
            set { thirdZone = value; }
        }


        private string fourthZone = "无";
        [Category("属性")]
        [DisplayName("\t\t\t第四象限")]
        [TypeConverter(typeof(CrossPointColumnCorrespondConvert))]
        public string FourthZone
        {
            get { return fourthZone; }
            set { fourthZone = value; }
        }

        /// <summary>
        /// Serializes with the runtime type, so a derived class writes its own members too.
        /// </summary>
        public string SerialXml()
        {
            XmlWriterSettings settings = new XmlWriterSettings(); //可用来指定一个XmlWirter的各种行为，如：缩进，编码方式，换行处理，检查字符。  
            settings.Indent = true; //获取或设置指示是否缩进元素的值。  
            settings.IndentChars = "    "; //获取或设置缩进时要使用的字符串。  
            settings.NewLineChars = "\r\n"; //获取或设置用于换行的字符串。  
            settings.Encoding = System.Text.Encoding.Default; //获取或设置XmlWriter要输出到的编码格式。  
            // Leaves out the <?xml ...?> header line.
            settings.OmitXmlDeclaration = true;

            System.IO.MemoryStream stream = new System.IO.MemoryStream();

            // Disposing the writer at the end of the using block flushes it. Reading the stream
            // before that point could miss the final elements.
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping an empty prefix to an empty namespace stops XmlSerializer from adding
                // its default xmlns:xsi and xmlns:xsd attributes to the root.
                ns.Add(string.Empty, string.Empty);
                XmlSerializer serializer = new XmlSerializer(GetType());

                serializer.Serialize(writer, this, ns);
            }

            // Decodes with the same encoding used for writing. It then strips a leading U+FEFF in
            // case the writer emitted a byte-order mark as preamble.
            return System.Text.Encoding.Default.GetString(stream.ToArray()).TrimStart('\uFEFF');
        }
    }
}

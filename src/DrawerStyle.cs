/*
 * Bundles a curve style and a point style and turns them into and out of XML. SerialXml writes the
 * whole object, with declaration and no namespace attributes, using the process default encoding.
 * DeserialXml reads with that same encoding and returns a new object, leaving the current one
 * untouched. DeserializeCurve and DeserializePoint each parse one part from a string, and on any
 * parse failure they set that part to null instead of throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;



namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// 绘制样式
    /// </summary>
    public class DrawerStyle
    {
        /// <summary>
        /// 曲线绘制样式
        /// </summary>
        public DrawerCurveStyle CurveStyle { get; set; }

        /// <summary>
        /// 点绘制样式
        /// </summary>
        public DrawerPointStyle PontStyle { get; set; }

        /// <summary>
        /// 序列化
        /// </summary>
        public string SerialXml()
        {
            // Output uses four-space indent and CRLF line ends, with Encoding.Default for the
            // bytes, which DeserialXml must match.
            XmlWriterSettings setting = new XmlWriterSettings();
            setting.Indent = true;
            setting.IndentChars = "    ";
            setting.NewLineChars = "\r\n";
            setting.Encoding = Encoding.Default;
            setting.OmitXmlDeclaration = false;

            // The ToArray call comes after the using block, because disposing the writer flushes
            // its buffer and an earlier read could return truncated XML.
            MemoryStream mStream = new MemoryStream();
            using (XmlWriter xmlTextWriter = XmlWriter.Create(mStream, setting))
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // xsi and xsd declarations to the root.
                ns.Add(string.Empty, string.Empty);

                // GetType() serializes a derived instance as its real type.
                XmlSerializer xs = new XmlSerializer(this.GetType());
                xs.Serialize(xmlTextWriter, this, ns);
            }
            // The declaration is kept; a byte-order mark written by the encoding is dropped.
            return Encoding.Default.GetString(mStream.ToArray()).TrimStart('\uFEFF');
        }


        /// <summary>
        /// 反序列化
        /// </summary>
        public virtual DrawerStyle DeserialXml(string xml)
        {
            // The serializer is built for the caller's runtime type. The result is null if the
            // deserialized object is not a DrawerStyle.
            XmlSerializer xs = new XmlSerializer(this.GetType());
            using (MemoryStream mStream = new MemoryStream(Encoding.Default.GetBytes(xml)))
            {
                return xs.Deserialize(mStream) as DrawerStyle;
            }
        }

        public void DeserializeCurve(string data)
        {
            // A leading U+FEFF is stripped before parsing. A null data argument throws here,
            // outside the try, so that case is not turned into a null CurveStyle.
            using (StringReader stream = new StringReader(data.TrimStart('\uFEFF')))
            {
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(DrawerCurveStyle));
                    this.CurveStyle = xs.Deserialize(stream) as DrawerCurveStyle;
                }
                catch (Exception)
                {
                    // Callers detect a failed parse by a null CurveStyle; any earlier value is
                    // lost.
                    this.CurveStyle = null;
                }
            }
        }

        public void DeserializePoint(string data)
        {
            // Same handling as DeserializeCurve, but for the point style: leading U+FEFF is
            // removed, and a null argument throws before the try.
            using (StringReader stream = new StringReader(data.TrimStart('\uFEFF')))
            {
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(DrawerPointStyle));
                    this.PontStyle = xs.Deserialize(stream) as DrawerPointStyle;
                }
                catch (Exception)
                {
                    // Any parse error leaves PontStyle null, replacing what it held before.
                    this.PontStyle = null;
                }
            }
        }
    }
}

/*
 * Holds one text annotation's settings as XML attributes, with Height defaulting to 200 and
 * DecimalName to -1.
 */
using EltaVik.SigmaDrawerStyle;
using System.Drawing;
using System.Drawing.Text;
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    /**
     * 注记
     */
    public class InNameAnyText
    {
        /// <summary>
        /// Same attribute name and int form as NameBase.ColorRef; 0 is black.
        /// </summary>
        [XmlAttribute("Color")]
        public int ColorRef { get; set; }

        [XmlAttribute]
        public double NumOrStep { get; set; }

        [XmlAttribute]
        public double Height { get; set; } = 200;
        [XmlAttribute]
        public double Offset { get; set; }
        [XmlAttribute]
        public int DecimalName { get; set; } = -1;

        public InNameAnyText()
        { }
    }
}

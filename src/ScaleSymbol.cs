/*
 * ScaleSymbol extends LocationBase with a symbol name stored as the MarkName XML attribute.
 * ScaleSymbolBase is a separate plain holder of height, width and angle attributes.
 */
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    public class ScaleSymbol : LocationBase
    {
        [XmlAttribute("MarkName")]
        public string MarkName
        {
            get; set;
        } 
    }
    /// <summary>
    /// 刻度(定位) 单项数据
    /// </summary>
    public class ScaleSymbolBase
    {
        [XmlAttribute]
        public double Height
        {
            get; set;
        }

        [XmlAttribute]
        public double Width
        {
            get; set;
        }

        [XmlAttribute]
        public double Angle
        {
            get; set;
        }
    }
}

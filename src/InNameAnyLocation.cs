/*
 * Holds one annotation station as the XML attribute Value, kept as text and defaulting to "1000".
 */
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// 注记桩号
    /// </summary>
    public class InNameAnyLocation
    {
        [XmlAttribute]
        public string Value { get; set; } = "1000";

        public InNameAnyLocation()
        { }

    }
}

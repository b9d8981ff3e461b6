/*
 * Defines the XML shape of a curve style: a Name attribute and the list of parts, each written as
 * an element whose name depends on the part's runtime class.
 */
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// A curve style: the ordered parts, each written under its class's XmlRoot name.
    /// </summary>
    [XmlRoot(ElementName = "HowToViewCurve")]
    public class DrawerCurveStyle
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>
        /// XmlSerializer picks the element name from each item's runtime type and picks the class
        /// from the element name when reading; a list item whose type is not listed here, a plain
        /// CurveView included, cannot be serialized.
        /// </summary>
        [XmlElement("Property", typeof(CurveProperty))]
        [XmlElement("ArrowHead", typeof(CurveArrowHead))]
        [XmlElement("ArrowTail", typeof(CurveArrowTail))]
        [XmlElement("CenterName", typeof(CurveCenterName))]
        [XmlElement("Effect", typeof(CurveEffect))]
        [XmlElement("FillSymbol", typeof(CurveFillSymbol))]
        [XmlElement("InName", typeof(CurveInName))]
        [XmlElement("InNameAny", typeof(CurveInNameAny))]
        [XmlElement("Location", typeof(CurveLocation))]
        [XmlElement("CurveName", typeof(CurveName))]
        [XmlElement("ScaleSymbol", typeof(CurveScaleSymbol))]
        [XmlElement("Mark2", typeof(CurveTwoMark))]
        public List<CurveView> Views { get; set; } = new List<CurveView>();
    }
}

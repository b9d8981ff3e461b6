/*
 * One flag integer serialized as an attribute; defaults enable auto-shrink, count mode and round
 * caps.
 */
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle;

public class InNameStyle
{
	[XmlAttribute]
	public int Value { get; set; } = Constants.PLINE_IN_NAME_AUTO_DECREASE | (int)LineType.PLINE_MARK_NAME_NUM | (int)LineType.PLINE_SMOOTH_HEAD;
}

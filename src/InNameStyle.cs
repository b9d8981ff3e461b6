using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle;

public class InNameStyle
{
	[XmlAttribute]
	public int Value { get; set; } = 268632064;
}

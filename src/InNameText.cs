/*
 * Text settings as XML attributes; NumOrStep is a count or a step depending on mode, and
 * DecimalName defaults to -1.
 */
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle;

public class InNameText
{
	[XmlAttribute]
	public double Height { get; set; }

	[XmlAttribute("Color")]
	public int ColorRef { get; set; }

	[XmlAttribute]
	public double NumOrStep { get; set; } = 1.0;
	[XmlAttribute]
	public double Offset { get; set; }

	[XmlAttribute]
	public int DecimalName { get; set; } = -1;
}

/*
 * Holds a curve's width, Win32 color, smoothing step and offset, each serialized as an XML
 * attribute.
 */
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle;

public class InNameCurve
{
	[XmlAttribute]
	public double Width { get; set; }

	[XmlAttribute("Color")]
	public int ColorRef { get; set; }

	[XmlAttribute]
	public double SmoothStep { get; set; }

	[XmlAttribute]
	public double Offset { get; set; }
}

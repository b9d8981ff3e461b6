/*
 * Describes one text label as XML attributes: its size, angle, two colors, a style, a decimal
 * setting and an offset.
 */
namespace EltaVik.SigmaDrawerStyle {
    using System.Xml.Serialization;

    public class PointText {
        [XmlAttribute("Height")]
        public double Height;

        [XmlAttribute("Width")]
        public double Width;

        [XmlAttribute("Angle")]
        public double Angle;

        [XmlAttribute("FrColor")]
        public int FrColor;

        [XmlAttribute("BkColor")]
        public int BkColor;
        /// <summary>
        /// Delt is XmlIgnore, so the offset is saved only through DeltX and DeltY; each setter
        /// builds a new point that keeps the other coordinate, so the order in which they are read
        /// does not matter.
        /// </summary>
        [XmlAttribute("DeltX")]
        public double DeltX { get => Delt.X; set => Delt = new PropertyPoint(value, Delt.Y); }
        [XmlAttribute("DeltY")]
        public double DeltY { get => Delt.Y; set => Delt = new PropertyPoint(Delt.X, value); }

        [XmlIgnore]
        public PropertyPoint Delt { get; set; } = new PropertyPoint();
        [XmlAttribute("Style")]
        public int Style = 100;

        [XmlAttribute("DecimalName")]
        public int DecimalName { get; set; }=-1;
    }
}

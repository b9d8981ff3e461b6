using System.Xml.Serialization;
using EltaVik.SigmaDrawerUtil;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// A named list of colour stops over the Z range ZMin..ZMax.
    /// </summary>
    public class GradientColorTemplate
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public double Scale { get; set; }
        [XmlAttribute] public double Rotate { get; set; }
        [XmlAttribute] public double Offset { get; set; }
        [XmlAttribute] public double ZMin { get; set; }
        [XmlAttribute] public double ZMax { get; set; }

        [XmlElement("Item")]
        public List<GradientColorItem> Items { get; set; } = new List<GradientColorItem>();

        public void SetZRange(double z1, double z2)
        {
            ZMin = z1;
            ZMax = z2;
        }

        public void AddColor(int r, int g, int b, double z)
        {
            Items.Add(new GradientColorItem { R = r, G = g, B = b, Z = z });
        }

        public List<GradientColorItem> CloneColors()
        {
            return Items.Select(item => item.Clone()).ToList();
        }

        /// <summary>
        /// Copies of the stops with Z mapped from the first stop's Z..the last stop's Z onto
        /// zMin..zMax, the whole list repeated n times across that range.
        /// </summary>
        public List<GradientColorItem> Generate(double zMin, double zMax, int n)
        {
            var from = Items.Count > 0 ? Items[0].Z : 0;
            var span = Items.Count > 0 ? Items[Items.Count - 1].Z - from : 0;
            var cycle = (zMax - zMin) / n;
            var result = new List<GradientColorItem>();
            for (int k = 0; k < n; k++)
            {
                foreach (var item in Items)
                {
                    var copy = item.Clone();
                    copy.Z = zMin + cycle * (k + (span == 0 ? 0 : (item.Z - from) / span));
                    result.Add(copy);
                }
            }
            return result;
        }
    }
}

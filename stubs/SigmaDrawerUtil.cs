// Stand-in for EltaVik.SigmaDrawerUtil, the maker's utility library, which can't be had here:
// the colour stops and the calling program's settings that this library uses.
using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerUtil
{
    /// <summary>
    /// One colour stop. C is the continuity to the next stop: 0 step, 1 smooth.
    /// </summary>
    public class GradientColorItem
    {
        public enum SmoothMode
        {
            线性
        }

        [XmlAttribute] public double Z { get; set; }
        [XmlAttribute] public int R { get; set; }
        [XmlAttribute] public int G { get; set; }
        [XmlAttribute] public int B { get; set; }
        [XmlAttribute] public int T { get; set; } = 255;
        [XmlAttribute] public int C { get; set; } = 1;

        [XmlIgnore]
        public SmoothMode Smooth { get; set; }

        [XmlIgnore]
        public Color ColorValue
        {
            get => Color.FromArgb(R, G, B);
            set
            {
                R = value.R;
                G = value.G;
                B = value.B;
            }
        }

        public GradientColorItem Clone()
        {
            return (GradientColorItem)MemberwiseClone();
        }
    }

    public class GradientColors : List<GradientColorItem>
    {
        public double ZMin { get; set; }
        public double ZMax { get; set; }
    }

    public enum ColorFillMode
    {
        渐变 = 1,
    }

    /// <summary>
    /// The calling program's settings, kept in memory for the process.
    /// </summary>
    public class DrawerGlobalConfig
    {
        public static DrawerGlobalConfig Instance { get; } = new DrawerGlobalConfig();

        public MeshColorEditConfig MeshColorEditNode { get; } = new MeshColorEditConfig();
    }

    public class MeshColorEditConfig
    {
        public bool AutoApplyEnable { get; set; }
        public bool LoopColorEnable { get; set; }
    }
}

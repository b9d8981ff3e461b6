using System.Xml.Serialization;
using EltaVik.ColorPicker.Resources;
using FormValidator;
using EltaVik.ColorInfo;

namespace EltaVik.SigmaDrawerStyle
{
    public partial class GradientColorManager
    {
        private static void CreateMeshDefaultOld(GradientColorTemplate template, double z1, double z2)
        {
            template.SetZRange(z1, z2);

            // Four stops need three equal gaps; for z1=0, z2=90 the stops fall at 0, 30, 60 and
            // 90.
            double dis = (z2 - z1) / 3d;
            int   nItem = 0;
            template.Items.Clear();

            template.AddColor(0, 0, 255, dis * nItem++ + z1);
            template.AddColor(0, 255, 0, dis * nItem++ + z1);
            template.AddColor(255, 255, 0, dis * nItem++ + z1);
            // The last stop uses z2 directly rather than the computed step, so the scale ends
            // exactly at the range maximum.
            template.AddColor(255, 0, 0, z2);
        }
    }
}

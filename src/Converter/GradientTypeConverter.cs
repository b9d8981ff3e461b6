/*
 * Supplies the property grid captions for the seven GradientType styles: horizontal, vertical, the
 * two diagonals, two corner-radiating variants and centre radiation. EnumConverter uses the map
 * for the drop-down list and for text conversion both ways.
 */
using System.Collections.Generic;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class GradientTypeConverter : EnumConverter<GradientType>
    {
        protected override Dictionary<GradientType, string> CreateMaps()
        {
            var maps = new Dictionary<GradientType, string>
          {
            { GradientType.styleHorizonal, "水平" },
            { GradientType.styleVertical, "垂直" },
            { GradientType.styleDiagonalUp, "斜上" },
            { GradientType.styleDiagonalDown, "斜下" },
            { GradientType.styleCornerDiagonalUp, "角部辐射（斜上）" },
            { GradientType.styleCornerDiagonalDown, "角部辐射（斜下）" },
            { GradientType.styleCenter, "中心辐射" }
          };
            return maps;
        }
    }
}

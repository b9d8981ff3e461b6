/*
 * Gives the three CurveAlphaMode values their property-grid captions; EnumConverter builds the
 * drop-down list and the text conversion from this map.
 */
using System.Collections.Generic;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class CurveAlphaModeConverter : EnumConverter<CurveAlphaMode>
    {
        protected override Dictionary<CurveAlphaMode, string> CreateMaps()
        {
            var maps = new Dictionary<CurveAlphaMode, string>
          {
            { CurveAlphaMode.None, "无" },
            { CurveAlphaMode.Alphand, "透明相与" },
            { CurveAlphaMode.Transparent, "透明度" }
          };
            return maps;
        }
    }
}

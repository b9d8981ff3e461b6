/*
 * Gives the two CurveCap values, round and square heads, the captions that EnumConverter shows and
 * parses in the property grid.
 */
using System.Collections.Generic;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class CurveCapConverter : EnumConverter<CurveCap>
    {
        protected override Dictionary<CurveCap, string> CreateMaps()
        {
            var maps = new Dictionary<CurveCap, string>
          {
            { CurveCap.Round, "圆头" },
            { CurveCap.Square, "方头" }
          };
            return maps;
        }
    }
}

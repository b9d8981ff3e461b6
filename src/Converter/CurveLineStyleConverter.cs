/*
 * Captions for the three CurveLineStyle values, which EnumConverter uses for the drop-down list
 * and to convert between value and text.
 */
using System.Collections.Generic;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class CurveLineStyleConverter : EnumConverter<CurveLineStyle>
    {
        protected override Dictionary<CurveLineStyle, string> CreateMaps()
        {
            var maps = new Dictionary<CurveLineStyle, string>
          {
            { CurveLineStyle.Default, "默认" },
            { CurveLineStyle.NoDraw, "隐藏" },
            { CurveLineStyle.Close, "闭合" }
          };
            return maps;
        }
    }
}

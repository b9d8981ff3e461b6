/*
 * Captions for the five CurveLineType values; they repeat the three CurveLineStyle captions and
 * add parallel and wave lines. EnumConverter turns them into the drop-down list and the text
 * conversion.
 */
using System.Collections.Generic;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class CurveTypeConverter : EnumConverter<CurveLineType>
    {
        protected override Dictionary<CurveLineType, string> CreateMaps()
        {
            var maps = new Dictionary<CurveLineType, string>
          {
            { CurveLineType.Default, "默认" },
            { CurveLineType.NoDraw, "隐藏" },
            { CurveLineType.Close, "闭合" },
            { CurveLineType.Offset, "平行" },
            { CurveLineType.Wave, "波浪线" }
          };
            return maps;
        }
    }
}

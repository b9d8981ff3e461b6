/*
 * Captions for the three CurveSmoothness choices (none, B-spline and cubic spline), which
 * EnumConverter lists in the drop-down and converts to and from text.
 */
using System;
using System.Collections.Generic;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class CurveSmoothnessConverter : EnumConverter<CurveSmoothness>
    {
        protected override Dictionary<CurveSmoothness, string> CreateMaps()
        {
            var maps = new Dictionary<CurveSmoothness, string>
          {
            { CurveSmoothness.None,"无" },
            { CurveSmoothness.Bezier,"B样条" },
            { CurveSmoothness.Spline,"三次样条" }
          };
            return maps;
        }
    }
}

/*
 * Maps each listed LineType value to the caption shown for it in the property grid. EnumConverter
 * draws the drop-down list and both directions of conversion from this map, and a value with no
 * entry falls through to the base converter.
 */
using System;
using System.Collections.Generic;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class LineTypeConverter : EnumConverter<LineType>
    {
        protected override Dictionary<LineType, string> CreateMaps()
        {
            // Combined styles are named by joining the single-feature captions with "+", as
            // PLINE_BS shows "B样条光滑+充填". A key listed twice would make this initializer throw
            // ArgumentException when the map is first built.
            var maps = new Dictionary<LineType, string>
          {
             { LineType.PLINE_ZERO, "原始" },
             { LineType.PLINE_NODRAW, "不画曲线" },
             { LineType.PLINE_CLOSE, "闭合" },
             { LineType.PLINE_SOLID, "充填" },
             { LineType.PLINE_BEZIER, "B样条光滑" },
             { LineType.PLINE_TRANSPARENT, "透明" },
             { LineType.PLINE_BC, "B样条光滑+闭合" },
             { LineType.PLINE_BS, "B样条光滑+充填" },
             { LineType.PLINE_OFFSET, "平行" },
             { LineType.PLINE_OFFSET_SOLID, "平行+充填" },
             { LineType.PLINE_OFFSET_B, "平行+B样条光滑" },
             { LineType.PLINE_OFFSET_SOLID_B, "平行+B样条光滑+充填" },
             { LineType.PLINE_TS, "充填+透明" },
             { LineType.PLINE_HS, "充填+透明度" },
             { LineType.PLINE_TBS, "B样条光滑+充填+透明" },
             { LineType.PLINE_TC, "闭合+透明" },
             { LineType.PLINE_TB, "B样条光滑+透明" },
             { LineType.PLINE_SPLINE, "三次样条光滑" },
             { LineType.PLINE_SPLINES, "三次样条光滑+充填" },
             { LineType.PLINE_SPLINEC, "三次样条光滑+闭合" },
             { LineType.PLINE_T_SPLINES, "三次样条光滑+充填+透明" },
             { LineType.PLINE_WAVE, "波浪线" },
             { LineType.PLINE_WAVE_SOLID, "波浪线+充填" },
             { LineType.PLINE_T_WAVE_S, "波浪线+充填+透明" }
          };
            return maps;
        }
    }
}

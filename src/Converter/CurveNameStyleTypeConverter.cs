/*
 * Captions for the head-name and tail-name CurveNameStyleType values, which EnumConverter shows in
 * the drop-down and maps back to values.
 */
using System.Collections.Generic;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class CurveNameStyleTypeConverter : EnumConverter<CurveNameStyleType>
    {
        protected override Dictionary<CurveNameStyleType, string> CreateMaps()
        {
            var maps = new Dictionary<CurveNameStyleType, string>
          {
            { CurveNameStyleType.NameHead, "首名字" },
            { CurveNameStyleType.NameTail, "尾名字" }
          };
            return maps;
        }
    }
}

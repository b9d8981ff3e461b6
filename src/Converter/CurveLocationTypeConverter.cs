/*
 * Captions for the two CurveLocationType values, read by EnumConverter both to list the choices in
 * the property grid and to parse the chosen text.
 */
using System.Collections.Generic;

namespace EltaVik.SigmaDrawerStyle.Converter
{
    public class CurveLocationTypeConverter : EnumConverter<CurveLocationType>
    {
        protected override Dictionary<CurveLocationType, string> CreateMaps()
        {
            var maps = new Dictionary<CurveLocationType, string>
          {
            { CurveLocationType.LOCAT_TYPE_L, "桩号" },
            { CurveLocationType.LOCAT_TYPE_Z, "Z值" }
          };
            return maps;
        }
    }
}

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// 一些常数的值 
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Sentinel value meaning "no valid value". It has to be compared against this exact
        /// constant.
        /// </summary>
        public const double InvalidDouble = -1E+101;

        /// <summary>
        /// 线名沿曲线段方向
        /// </summary>
        public const int PLINE_NAME_ALONG_CURVE = 0x8000000;  // 0000 1000 0000 0000 0000 0000 0000 0000b

        /// <summary>
        /// 线经过的井名自动缩写(如果缩写缩写沿井剖面方向，文字则可能会顺序换换)
        /// </summary>
        public const int PLINE_IN_NAME_AUTO_DECREASE = 0x1000_0000;  // 0001 0000 0000 0000 0000 0000 0000 0000b

        /// <summary>
        /// (according to string)
        /// parse linetype string to compare as bit. 
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        public static LineType ParseLineType(string typeString)
        {
            // Matching is exact and case-sensitive. Null, empty or unknown text gives PLINE_ZERO.
            LineType type = LineType.PLINE_ZERO;

            switch (typeString)
            {
                case "NODRAW": type = LineType.PLINE_NODRAW; break;
                case "W": type = LineType.PLINE_W; break;
                case "V": type = LineType.PLINE_VIRTUAL; break;
                case "D": type = LineType.PLINE_DESIGN; break;
                case "M": type = LineType.PLINE_MIDLE; break;
                case "S": type = LineType.PLINE_SOLID; break;
                case "C": type = LineType.PLINE_CLOSE; break;
                case "B": type = LineType.PLINE_BEZIER; break;
                case "P": type = LineType.PLINE_SPLINE; break;
                case "O": type = LineType.PLINE_OFFSET; break;
                case "T": type = LineType.PLINE_TRANSPARENT; break;
                case "A": type = LineType.PLINE_WAVE; break;
                // Two-letter codes are whole keys with their own values. "AS" is not built by
                // combining "A" and "S".
                case "AS": type = LineType.PLINE_WAVE_SOLID; break;
                case "BS": type = LineType.PLINE_BS; break;           //channel sandbodies base
                case "BC": type = LineType.PLINE_BC; break;           //channel sandbodies coast
                case "PS": type = LineType.PLINE_SPLINES; break;      //channel sandbodies splines base
                case "PC": type = LineType.PLINE_SPLINEC; break;      //channel sandbodies splines coast
                case "OS": type = LineType.PLINE_OFFSET_SOLID; break; //solid and offset
                case "TS": type = LineType.PLINE_TS; break;           //terrace solid
                case "HS": type = LineType.PLINE_HS; break;           //hollow solid
                case "TBS": type = LineType.PLINE_TBS; break;           //terrace solid（bezier）
                case "TPS": type = LineType.PLINE_T_SPLINES; break;    //terrace solid（spline）
                case "TC": type = LineType.PLINE_TC; break;    //terrace solid
                case "TB": type = LineType.PLINE_TB; break;    //terrace step

                default: type = LineType.PLINE_ZERO; break;
            }

            return type;
        }
    }
}

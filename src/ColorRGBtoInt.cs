/*
 * Converts colors between System.Drawing.Color, a packed integer with red in the low byte, the
 * "Color [A=.., R=.., G=.., B=..]" text, and "#" hex strings. GetColorObject parses that text,
 * turns each channel into hex through Ten2Hex and tenValue2Char, and passes "#RRGGBB" to
 * ColorTranslator.FromHtml. ColorTranslator2 instead writes and reads an eight-digit form that
 * keeps alpha.
 */
using System;
using System.Text.RegularExpressions;

namespace EltaVik.SigmaDrawerStyle
{
    public class ColorRGBtoInt
    {
        /// <summary>
        /// 10进制数转为16进制数
        /// </summary>
        /// <param name="ten"></param>
        /// <returns></returns>
        public static string Ten2Hex(string ten)
        {
            // Convert.ToUInt64 throws on text that is not a non-negative integer within ulong
            // range.
            ulong NTen = Convert.ToUInt64(ten);
            ulong remainder;
            ulong shang;
            string hexString = "";
            // Peels hex digits from the low end. For "255": 255/16 = 15 remainder 15 gives "F",
            // then 15 < 16 ends the loop.
            do
            {
                shang = NTen / 16;
                remainder = NTen % 16;
                hexString = tenValue2Char(remainder) + hexString;
                NTen = shang;
            } while (NTen >= 16);

            // A non-zero quotient left after the loop is the top digit, so "255" becomes "FF" and
            // "16" becomes "10". A zero quotient adds nothing, so "0" stays "0" and no leading
            // zeros ever appear, which is why GetColorObject pads.
            if (NTen != 0)
            { hexString = tenValue2Char(NTen) + hexString; }
            return hexString;
        }

        /// <summary>
        /// 返回一个16进制除法后的余数代表的16进制字符
        /// </summary>
        /// <param name="ten"></param>
        /// <returns></returns>
        public static string tenValue2Char(ulong ten)
        {
            switch (ten)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9: { return ten.ToString(); }
                case 10: { return "A"; }
                case 11: { return "B"; }
                case 12: { return "C"; }
                case 13: { return "D"; }
                case 14: { return "E"; }
                case 15: { return "F"; }

                // Only 0 to 15 map to digits. Ten2Hex never reaches this branch, since it passes
                // only remainders or a quotient below 16.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 使用系统提供的方法解析出的十进制形式为b0gr，转换成Color之后为Color [A=0, R=r, G=g, B=b]
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static uint ParseRGB(Color color) { return (uint)color.B << 16 | (ushort)((color.G << 8) | color.R); }

        /// <summary>
        /// Unpacks the layout ParseRGB builds: low byte red, next green, third blue, and the top
        /// byte ignored; alpha comes back as 255. For example, R=68, G=1, B=84 packs to
        /// 84&lt;&lt;16 | 1&lt;&lt;8 | 68 = 5505348, and RGB(5505348) returns those channels.
        /// </summary>
        public static Color RGB(int color)
        {
            var R = 255 & color; color >>= 8;
            var G = 255 & color; color >>= 8;
            var B = 255 & color;
            return Color.FromArgb(R, G, B);
        }

        /// <summary>
        /// 特殊方法将e:\R=68,G=1,B=84\测试Color对象转换Color
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static string Color2LongString(Color color)
        {
            return $"Color [A={color.A}, R={color.R}, G={color.G}, B={color.B}]";
        }

        /// <summary>
        /// 被以上特殊方法转换的字符串，再调用此方法，可以获得原有e:\R=68,G=1,B=84格式的Color
        /// </summary>
        /// <param name="colorValue"></param>
        /// <returns></returns>
        public static Color GetColorObject(string colorValue)
        {
            // Matches the A/R/G/B run wherever it appears in the string. Text from
            // Color2LongString therefore fits, but a named color's "Color [Red]" does not and
            // yields Black.
            var m = Regex.Match(colorValue, @"A\s*=\s*(?<Alpha>\d+),\s*R\s*=\s*(?<Red>\d+),\s*G\s*=\s*(?<Green>\d+),\s*B\s*=\s*(?<Blue>\d+)");
            if (m.Success)
            {
                string r = m.Groups["Red"].Value;
                string g = m.Groups["Green"].Value;
                string b = m.Groups["Blue"].Value;

                // Alpha is matched but not carried over; the color is rebuilt from R, G and B
                // only, so it comes back opaque.
                string htmlR = ColorRGBtoInt.Ten2Hex(r);
                string htmlG = ColorRGBtoInt.Ten2Hex(g);
                string htmlB = ColorRGBtoInt.Ten2Hex(b);

                // One-digit hex is padded to two so each channel fills its slot. For example,
                // R=68, G=1, B=84 gives "44", "01", "54" and "#440154".
                htmlR = (htmlR.Length == 1 ? "0" + htmlR : htmlR);
                htmlG = (htmlG.Length == 1 ? "0" + htmlG : htmlG);
                htmlB = (htmlB.Length == 1 ? "0" + htmlB : htmlB);

                string htmlColor = "#" + htmlR + htmlG + htmlB;

                //converting numeric string into darwing color
                return ColorTranslator.FromHtml(htmlColor);
            }
            else return Color.Black;
        }
    }

    /// <summary>
    /// 自定义ColorTranslator，处理RGBA转HTML
    /// </summary>
    public static class ColorTranslator2
    {
        /// <summary>
        /// 将颜色转换为HTML格式字符串
        /// </summary>
        /// <param name="color">要转换的颜色</param>
        /// <returns>HTML格式字符串（如：#FF0000）</returns>
        public static string ToHtml(Color color)
        {
            // Alpha comes first, so opaque red gives "#FFFF0000". FromHtml below reads that back
            // through its eight-digit branch.
            return $"#{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}";
        }

        /// <summary>
        /// 从HTML颜色字符串转换回Color对象
        /// </summary>
        /// <param name="htmlColor">HTML颜色字符串</param>
        /// <returns>Color对象</returns>
        public static Color FromHtml(string htmlColor)
        {
            if (htmlColor == null)
                return Color.Black;

            // 移除可能的#前缀
            if (htmlColor.StartsWith("#"))
            {
                // Only a "#" followed by exactly six or eight characters is parsed. Anything else,
                // such as "red" or "#F00", falls through to Black.
                var hex = htmlColor.Substring(1);

                // 处理6位RGB格式
                if (hex.Length == 6)
                {
                    // Convert.ToByte with base 16 throws FormatException on a non-hex pair, so a
                    // right-length string with bad digits raises an exception rather than
                    // returning Black.
                    byte r = Convert.ToByte(hex.Substring(0, 2), 16);
                    byte g = Convert.ToByte(hex.Substring(2, 2), 16);
                    byte b = Convert.ToByte(hex.Substring(4, 2), 16);
                    // Six digits give an opaque color with alpha 255.
                    return Color.FromArgb(r, g, b);
                }
                // 处理8位ARGB格式
                else if (hex.Length == 8)
                {
                    byte a = Convert.ToByte(hex.Substring(0, 2), 16);
                    byte r = Convert.ToByte(hex.Substring(2, 2), 16);
                    byte g = Convert.ToByte(hex.Substring(4, 2), 16);
                    byte b = Convert.ToByte(hex.Substring(6, 2), 16);
                    return Color.FromArgb(a, r, g, b);
                }
            }

            // 默认返回黑色
            return Color.Black;
        }
    }

}

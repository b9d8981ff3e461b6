// Stand-in for EltaVikDrawLib, the drawing engine's .NET layer, which can't be had here.
// Its records are plain data; the renderer call draws only a placeholder frame.
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EltaVikDrawLib
{
    /// <summary>
    /// A font in Win32 LOGFONT form, the layout Font.ToLogFont fills.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public class LogFont
    {
        [XmlAttribute] public int Height;
        [XmlAttribute] public int Width;
        [XmlAttribute] public int Escapement;
        [XmlAttribute] public int Orientation;
        [XmlAttribute] public int Weight;
        [XmlAttribute] public byte Italic;
        [XmlAttribute] public byte Underline;
        [XmlAttribute] public byte StrikeOut;
        [XmlAttribute] public byte CharSet;
        [XmlAttribute] public byte OutPrecision;
        [XmlAttribute] public byte ClipPrecision;
        [XmlAttribute] public byte Quality;
        [XmlAttribute] public byte PitchAndFamily;
        [XmlAttribute]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string FaceName;

        /// <summary>
        /// The record of the default font.
        /// </summary>
        public static LogFont Default => LogFontConverter.convert(SystemFonts.DefaultFont);
    }

    public static class LogFontConverter
    {
        public static LogFont convert(Font font)
        {
            var logFont = new LogFont();
            font.ToLogFont(logFont);
            return logFont;
        }

        /// <summary>
        /// The way back. Height is the character height in pixels, negative as ToLogFont writes it.
        /// </summary>
        public static Font convert(LogFont logFont)
        {
            var style = FontStyle.Regular;
            if (logFont.Weight >= 700) style |= FontStyle.Bold;
            if (logFont.Italic != 0) style |= FontStyle.Italic;
            if (logFont.Underline != 0) style |= FontStyle.Underline;
            if (logFont.StrikeOut != 0) style |= FontStyle.Strikeout;
            return new Font(logFont.FaceName, Math.Abs(logFont.Height), style, GraphicsUnit.Pixel, logFont.CharSet);
        }
    }

    /// <summary>
    /// The engine handle. It knows where its symbol library is; drawing a symbol is the renderer's
    /// work, which this stand-in replaces by a frame.
    /// </summary>
    public class EltaVikXY
    {
        private readonly string libraryPath;

        public EltaVikXY(string libraryPath)
        {
            this.libraryPath = libraryPath ?? string.Empty;
        }

        public void GetLibraryPath(ref string path)
        {
            path = libraryPath;
        }

        public int DrawerDrawSymbolFill(string symbolName, IntPtr hdc, int width, int height, ref IntPtr hDib)
        {
            using (var graphics = Graphics.FromHdc(hdc))
            {
                graphics.DrawRectangle(Pens.Black, 0, 0, width - 1, height - 1);
            }
            return 1;
        }
    }

    /// <summary>
    /// The symbol of a point style.
    /// </summary>
    public class PointSymbol
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public double Width { get; set; }
        [XmlAttribute] public double Height { get; set; }
        [XmlAttribute] public double Angle { get; set; }
        [XmlAttribute] public int FrColor { get; set; }
        [XmlAttribute] public int BkColor { get; set; }
        [XmlAttribute] public int EnableFrColor { get; set; }
        [XmlAttribute] public int EnableBkColor { get; set; }
    }

    /// <summary>
    /// The engine's scale-bar record.
    /// </summary>
    public struct ProportionData
    {
        public double x;
        public double y;
        public double ScaleLength;
        public double ScaleHeight;
        public int ViewMode;
        public int Unit;
        public int num;
        public byte ColorR;
        public byte ColorG;
        public byte ColorB;
        public double TextScale;
        public int TextAlign;
        public double TextHeight;
        public double TextWidth;
    }

    /// <summary>
    /// The engine's grid record, shared by the rectangular and the latitude/longitude grid.
    /// </summary>
    public struct RectangularCSGridData
    {
        public double baseX;
        public double baseY;
        public int blackOutterBorder;
        public byte borderColorR;
        public byte borderColorG;
        public byte borderColorB;
        public int borderThickness;
        public double left;
        public double top;
        public double right;
        public double bottom;
        public double coefficientX;
        public double coefficientY;
        public byte gridColorR;
        public byte gridColorG;
        public byte gridColorB;
        public int isShowOutBorder;
        public int notatioinMode;
        public int showMode;
        public double stepX;
        public double stepY;
        public int textHeight;
        public int textScale;
    }

    public enum CurveStyleType
    {
        DRAWLIB_CURVETYPE_NAME_HEAD,
        DRAWLIB_CURVETYPE_NAME_ALONG,
    }
}

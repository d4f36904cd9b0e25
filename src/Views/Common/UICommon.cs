using System.Drawing;
using System.Windows.Forms;

namespace CarroDeLaCompra.Views.Common
{
    /// <summary>
    /// Screen measures and fonts shared by the views. The layouts are made for a 240x320 phone
    /// screen, and the window is treated as that (QVGA, factor 1).
    /// </summary>
    public static class UICommon
    {
        public static int ScreenFactor
        {
            get { return 1; }
        }

        public static int ImageFactor
        {
            get { return 1; }
        }

        public static bool ScreenIsVGA
        {
            get { return false; }
        }

        public static int ScreenWidth
        {
            get { return 240; }
        }

        public static int ScreenHeight
        {
            get { return 320; }
        }

        /// <summary>
        /// Each font is new, because its users dispose it.
        /// </summary>
        public static Font SmallFont
        {
            get { return new Font(FontFamily.GenericSansSerif, 7F); }
        }

        public static Font RegularFont
        {
            get { return new Font(FontFamily.GenericSansSerif, 8F); }
        }

        public static Font BigFont
        {
            get { return new Font(FontFamily.GenericSansSerif, 10F, FontStyle.Bold); }
        }

        public static Font BiggerFont
        {
            get { return new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold); }
        }

        /// <summary>
        /// Cuts the text so that it fits the width, ending it with "...".
        /// </summary>
        public static string SplitText(string text, Font font, int maxWidth)
        {
            if (string.IsNullOrEmpty(text) || TextRenderer.MeasureText(text, font).Width <= maxWidth)
                return text;
            int length = text.Length;
            while (length > 0 && TextRenderer.MeasureText(text.Substring(0, length) + "...", font).Width > maxWidth)
                length--;
            return text.Substring(0, length) + "...";
        }
    }
}

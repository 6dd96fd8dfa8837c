using System.Drawing;
using System.Drawing.Text;

namespace CopyVideo.Common
{
    public static class FontHelper
    {
        /// <summary>
        /// The font families installed on this system.
        /// </summary>
        public static FontFamily[] GetSystemFonts()
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                return fonts.Families;
            }
        }
    }
}

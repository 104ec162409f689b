/*
 * Fixed regional defaults: a Tahoma 8.25 regular font, the Persian language, right-to-left
 * printing and the PixelsInNextPage label. Since these are const, their values are compiled into
 * the code that uses them, so that code must be rebuilt after a change.
 */
using System.Drawing;
using CydeZo.Toolbox;

namespace CydeZo.Regional
{
    public static class General
    {
        public const float DefaultFontSize = 8.25F;
        public const FontStyle DefaultFontStyle = FontStyle.Regular;

        public const Enums.EnmLanguage Language = Enums.EnmLanguage.Persian;
        public const string DefaultFontName = "Tahoma";
        public const bool PrintRightToLeft = true;
        public const string PixelsInNextPage = "پيکسل در صفحه بعد";

    }

}

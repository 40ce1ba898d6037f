/*
 * Formats a Color's red, green and blue channels as an upper-case hex string such as "#FF8000",
 * leaving out alpha.
 */
using System.Drawing;

namespace Norvira.General
{
    public static class ColorExtensions
    {
        #region Public Methods

        public static string GetHexValue(this Color color)
        {
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        #endregion Public Methods
    }
}

/*
 * Checks that GetHexValue drops the alpha and writes red, green and blue as upper-case hex: ARGB
 * (16, 255, 10, 11) gives "#FF0A0B".
 */
using System.Drawing;
using Xunit;

namespace Norvira.General.Tests
{
    public class ColorExtensionsTests
    {
        #region Public Methods

        [Fact]
        public void GetHexValue_GivesUpperCaseRgbWithoutAlpha()
        {
            Assert.Equal("#FF0A0B", Color.FromArgb(16, 255, 10, 11).GetHexValue());
        }

        #endregion Public Methods
    }
}

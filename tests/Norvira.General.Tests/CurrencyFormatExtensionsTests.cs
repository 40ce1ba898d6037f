/*
 * Checks the Danish currency formatting for plain and nullable decimals. 1234.5 becomes "1.234,50
 * kr.", with a dot grouping thousands, a comma before two decimals and the "kr." suffix. A null
 * nullable gives null.
 */
using Xunit;

namespace Norvira.General.Tests
{
    public class CurrencyFormatExtensionsTests
    {
        #region Public Methods

        [Fact]
        public void FormatAmountToDanishCurrency_UsesDanishFormat()
        {
            Assert.Equal("1.234,50 kr.", 1234.5m.FormatAmountToDanishCurrency());
            Assert.Equal("1.234,50 kr.", ((decimal?)1234.5m).FormatAmountToDanishCurrency());
        }

        [Fact]
        public void FormatAmountToDanishCurrency_NullGivesNull()
        {
            Assert.Null(((decimal?)null).FormatAmountToDanishCurrency());
        }

        #endregion Public Methods
    }
}

/*
 * Formats decimal amounts as Danish currency with two decimals. Both overloads pass through one
 * helper whose null-conditional call returns null for a null amount.
 */
using System.Globalization;

namespace Norvira.General
{
    public static class CurrencyFormatExtensions
    {
        #region Public Methods

        public static string FormatAmountToDanishCurrency(this decimal amount)
        {
            return GetDanishCurrencyFormat(amount);
        }

        public static string FormatAmountToDanishCurrency(this decimal? amount)
        {
            return GetDanishCurrencyFormat(amount);
        }

        #endregion Public Methods

        #region Private Methods

        private static string GetDanishCurrencyFormat(decimal? amount)
        {
            // A new da-DK culture is created on every call, so this does not depend on the
            // thread's current culture.
            return amount?.ToString("C2", CultureInfo.CreateSpecificCulture("da-DK"));
        }

        #endregion Private Methods
    }
}

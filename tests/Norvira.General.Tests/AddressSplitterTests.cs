/*
 * Checks AddressSplitter.SplitAddress on five sample addresses. Each row gives the input and the
 * expected street name, building number, floor and suite. The test calls the splitter once and
 * compares the four out values in that order.
 */
using Xunit;

namespace Norvira.General.Tests
{
    public class AddressSplitterTests
    {
        #region Public Methods

        /// <summary>
        /// From the expected values: a space inside the number is removed ("12 B" becomes "12B"),
        /// trailing dots and surrounding spaces are dropped ("st." becomes "st"), and leading zeros
        /// in the suite are dropped ("0004" becomes "4"). Parts that are absent come back null, and
        /// "Nørregade 0004" gives null for all four.
        /// </summary>
        [Theory]
        [InlineData("Vestergade 12 B, 3. th", "Vestergade", "12B", "3", "th")]
        [InlineData(" Ågade 7, st. 0004 ", "Ågade", "7", "st", "4")]
        [InlineData("Kongevej 101a, kl", "Kongevej", "101a", "kl", null)]
        [InlineData("Hovedgaden 5", "Hovedgaden", "5", null, null)]
        [InlineData("Nørregade 0004", null, null, null, null)]
        public void SplitAddress_GivesTheFourParts(string address, string streetName, string streetBuildingIdentifier, string floorIdentifier, string suiteIdentifier)
        {
            AddressSplitter.SplitAddress(address, out var actualStreetName, out var actualStreetBuildingIdentifier, out var actualFloorIdentifier, out var actualSuiteIdentifier);

            Assert.Equal(streetName, actualStreetName);
            Assert.Equal(streetBuildingIdentifier, actualStreetBuildingIdentifier);
            Assert.Equal(floorIdentifier, actualFloorIdentifier);
            Assert.Equal(suiteIdentifier, actualSuiteIdentifier);
        }

        #endregion Public Methods
    }
}

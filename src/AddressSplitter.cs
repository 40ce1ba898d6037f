/*
 * Splits a single address line into street name, building number, floor and suite using one
 * compiled regular expression. The method first sets all four outputs to null, so input that does
 * not match leaves every part null. Parts that did match are then tidied: spaces are removed from
 * the building number, empty floor and suite groups become null, and leading zeros are stripped
 * from the suite.
 */
using System.Text.RegularExpressions;

namespace Norvira.General
{
    public class AddressSplitter
    {
        /// <summary>
        /// IgnorePatternWhitespace lets the pattern be laid out over several lines with # comments,
        /// so every whitespace that must match is written explicitly as \s. IgnoreCase lets the
        /// letter ranges and tv/th/mf accept lower case. ExplicitCapture means only the four named
        /// groups capture. Example: "Vestergade 12 B, 3. tv" gives StreetName "Vestergade",
        /// StreetBuildingIdentifier "12 B", FloorIdentifier "3" and SuiteIdentifier "tv".
        /// </summary>
        private static readonly Regex SplitAddressRegex = new Regex(@"^(
            # StreetName must be between 1 and 40 characters in length can contain digits and whitespaces and almost anything.
            # Danish addresses does currently only follow addressebekendtgørelsen when they are getting updated
            (?<StreetName>
                [^,!?;_¨½§\*\{\}\[\]\#\@%\&\+\\:<>]{1,39}[^,!?;_¨½§\*\{\}\[\]\#\@%\&\+\\:<>\s])
            \s+
            # StreetBuildingIdentifier must be a number between 1 and 999 with one optional letter between A and Z.
            (?<StreetBuildingIdentifier>[1-9]\d{0,2}\s?[A-Z]?)
            # FloorIdentifier must be preceeded by a comma and at least one white space.
            (\s*,+(\s+
            # FloorIdentifier must be between 1 and 99 or be one of KL, ST or K2-9.
            (?<FloorIdentifier>[1-9]|[1-9][0-9]|KL|ST|K[2-9])
            # FloorIdentifier, if it is a digit, a single trailing dot is allowed.
            # FloorIdentifier and related rules are optional
            # (?(?<=\d)\.?))?
            \.?)?
            # SuiteIdentifier must be preceeded by at least one white space
            ((?(?<!\.)\s+|\s*)
            # SuiteIdentifier can be up to four characters
            (?<SuiteIdentifier>(
                [\-A-Z0-9øåæ]{1,4}|
                (tv|th|mf)\s([1-9]|[A-Z])|
                (mf|th|tv)/([1-9]|[A-Z])
            ))\.?)?)?
            )$", RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);

        #region Public Methods

        public static void SplitAddress(string value, out string streetName, out string streetBuildingIdentifier, out string floorIdentifier, out string suiteIdentifier)
        {
            streetName = null;
            streetBuildingIdentifier = null;
            floorIdentifier = null;
            suiteIdentifier = null;

            // The trim is needed because the pattern is anchored with ^ and $, so surrounding
            // whitespace would make the match fail.
            var addressMatch = SplitAddressRegex.Match(value.Trim());
            if (addressMatch.Success)
            {
                streetName = addressMatch.Groups["StreetName"].Value;
                // The pattern allows one space before the building letter, so "12 B" is returned
                // as "12B".
                streetBuildingIdentifier = addressMatch.Groups["StreetBuildingIdentifier"].Value.Replace(" ", string.Empty);
                floorIdentifier = addressMatch.Groups["FloorIdentifier"].Value;
                suiteIdentifier = addressMatch.Groups["SuiteIdentifier"].Value;

                // A group that did not take part in the match yields an empty string, so it is
                // turned into null here to match the no-match case.
                if (string.IsNullOrWhiteSpace(floorIdentifier)) 
                    floorIdentifier = null;

                if (string.IsNullOrWhiteSpace(suiteIdentifier))
                    suiteIdentifier = null;
                else
                    suiteIdentifier = SanitizeSuiteIdentifier(suiteIdentifier);
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Only leading zeros are removed, so "01" becomes "1". A suite made only of zeros, such as
        /// "00", becomes an empty string rather than null.
        /// </summary>
        private static string SanitizeSuiteIdentifier(string suiteIdentifier)
        {
            return suiteIdentifier.TrimStart('0');
        }

        #endregion Private Methods
    }
}

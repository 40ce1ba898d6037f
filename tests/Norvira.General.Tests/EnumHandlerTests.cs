/*
 * Tests EnumHandler's listing and parsing on an enum declared out of value order. GetEnumValues
 * must sort by value. ParseEnum matches names case-sensitively and falls back to default(Size),
 * which is 0 and names no member. ParseEnums applies the same rule to a list, or to a string split
 * on a separator.
 */
using System.Collections.Generic;
using Xunit;

namespace Norvira.General.Tests
{
    public class EnumHandlerTests
    {
        #region Public Methods

        public enum Size
        {
            Large = 3,
            Small = 1,
            Medium = 2
        }

        [Fact]
        public void GetEnumValues_GivesAllValuesInOrderOfValue()
        {
            Assert.Equal(new[] { Size.Small, Size.Medium, Size.Large }, EnumHandler.GetEnumValues<Size>());
        }

        [Theory]
        [InlineData("Medium", Size.Medium)]
        [InlineData("medium", default(Size))]
        [InlineData(null, default(Size))]
        public void ParseEnum_IsCaseSensitiveAndGivesDefaultOtherwise(string value, Size expected)
        {
            Assert.Equal(expected, EnumHandler.ParseEnum<Size>(value));
        }

        [Fact]
        public void ParseEnums_ParsesEachItemOfTheList()
        {
            // The lowercase "large" fails to match, so the second item becomes default(Size).
            Assert.Equal(new List<Size> { Size.Large, default(Size) }, EnumHandler.ParseEnums<Size>(new List<string> { "Large", "large" }));
        }

        [Fact]
        public void ParseEnums_TrimsSeparatorsAtEitherEnd()
        {
            // The leading " ;" and trailing "; " are trimmed, so no empty item is parsed and only
            // the two names remain.
            Assert.Equal(new List<Size> { Size.Small, Size.Large }, EnumHandler.ParseEnums<Size>(" ;Small;Large; ", ';'));
        }

        #endregion Public Methods
    }
}

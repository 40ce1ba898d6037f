/*
 * Checks TypeConverter.Convert for plain and nullable targets. Numbers parse normally. Booleans
 * are true only for "1" or "true" in any case, and every other input, null included, gives false.
 * An empty string to a nullable gives null, and text that is not a number throws FormatException
 * for int.
 */
using System;
using Xunit;

namespace Norvira.General.Tests
{
    public class TypeConverterTests
    {
        #region Public Methods

        [Fact]
        public void Convert_ParsesANumber()
        {
            Assert.Equal(42, TypeConverter.Convert<int>("42"));
            Assert.Equal(42, TypeConverter.Convert<int?>("42"));
        }

        /// <summary>
        /// "yes" and null give false rather than throwing. "TRUE" shows that the match ignores
        /// case.
        /// </summary>
        [Theory]
        [InlineData("1", true)]
        [InlineData("true", true)]
        [InlineData("TRUE", true)]
        [InlineData("0", false)]
        [InlineData("yes", false)]
        [InlineData(null, false)]
        public void Convert_GivesTrueOnlyForOneOrTrue(string value, bool expected)
        {
            Assert.Equal(expected, TypeConverter.Convert<bool>(value));
            Assert.Equal(expected, TypeConverter.Convert<bool?>(value));
        }

        [Fact]
        public void Convert_EmptyStringToNullableGivesNull()
        {
            Assert.Null(TypeConverter.Convert<int?>(string.Empty));
        }

        [Fact]
        public void Convert_NonNumberToIntThrows()
        {
            Assert.Throws<FormatException>(() => TypeConverter.Convert<int>("abc"));
        }

        #endregion Public Methods
    }
}

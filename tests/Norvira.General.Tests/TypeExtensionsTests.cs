/*
 * Checks that GetAllPublicStaticPropertyValuesOfType returns only non-null values of public static
 * properties of the given type, in declaration order.
 */
using Xunit;

namespace Norvira.General.Tests
{
    public class TypeExtensionsTests
    {
        #region Public Methods

        /// <summary>
        /// Missing is null, Count is an int and Instance is not static, so only "red" and "blue"
        /// qualify.
        /// </summary>
        public class Palette
        {
            public static string Red { get; } = "red";

            public static string Blue { get; } = "blue";

            public static string Missing { get; }

            public static int Count { get; } = 2;

            public string Instance { get; } = "instance";
        }

        [Fact]
        public void GetAllPublicStaticPropertyValuesOfType_LeavesOutNullsAndOtherTypes()
        {
            Assert.Equal(new object[] { "red", "blue" }, typeof(Palette).GetAllPublicStaticPropertyValuesOfType(typeof(string)));
        }

        #endregion Public Methods
    }
}

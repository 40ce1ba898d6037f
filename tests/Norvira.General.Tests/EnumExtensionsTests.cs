/*
 * Exercises IsFlagSet and ParseToEnumStrict on small test enums. ParseToEnumStrict is fed strings
 * and boxed numbers through member data. Defined names and values map to their members. Undefined
 * values, combinations, null and a decimal throw ArgumentOutOfRangeException, and a long beyond
 * the int range throws OverflowException.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Norvira.General.Tests
{
    public class EnumExtensionsTests
    {
        #region Public Methods

        /// <summary>
        /// ReadWrite is a named member with value 3, so the numeric value 3 counts as defined.
        /// </summary>
        [Flags]
        public enum Access
        {
            None = 0,
            Read = 1,
            Write = 2,
            Delete = 4,
            ReadWrite = Read | Write
        }

        /// <summary>
        /// A byte-based enum, used to show that an int argument is converted to the narrower
        /// underlying type.
        /// </summary>
        public enum Small : byte
        {
            One = 1,
            Two = 2
        }

        /// <summary>
        /// IsFlagSet is true when value and flag share any bit. Read (1) and ReadWrite (3) share
        /// bit 1. Write (2) and Read|Delete (5) share none. A None flag (0) can share no bit, so it
        /// gives false.
        /// </summary>
        [Theory]
        [InlineData(Access.Read, Access.ReadWrite, true)]
        [InlineData(Access.Write, Access.Read | Access.Delete, false)]
        [InlineData(Access.ReadWrite, Access.None, false)]
        public void IsFlagSet_TrueWhenAnyBitOfTheFlagIsSet(Access value, Access flag, bool expected)
        {
            Assert.Equal(expected, value.IsFlagSet(flag));
        }

        /// <summary>
        /// Names match regardless of case ("write"), numeric strings are accepted ("4"), and int,
        /// long and byte inputs all map to the member with that value.
        /// </summary>
        public static IEnumerable<object[]> DefinedValues => new[]
        {
            new object[] { "write", Access.Write },
            new object[] { "4", Access.Delete },
            new object[] { 3, Access.ReadWrite },
            new object[] { 2L, Access.Write },
            new object[] { (byte)1, Access.Read }
        };

        [Theory]
        [MemberData(nameof(DefinedValues))]
        public void ParseToEnumStrict_GivesTheMember(object value, Access expected)
        {
            Assert.Equal(expected, value.ParseToEnumStrict<Access>());
        }

        [Fact]
        public void ParseToEnumStrict_IntForByteEnumGivesTheMember()
        {
            // The int 2 is accepted for a byte-based enum and gives Two.
            Assert.Equal(Small.Two, 2.ParseToEnumStrict<Small>());
        }

        /// <summary>
        /// 8 is no member's value. "Read, Delete" names two real members, but their combination, 5,
        /// is no single defined member. The decimal 1m is rejected even though 1 is Read.
        /// </summary>
        public static IEnumerable<object[]> UndefinedValues => new[]
        {
            new object[] { "8" },
            new object[] { 8 },
            new object[] { "Read, Delete" },
            new object[] { "Unknown" },
            new object[] { null },
            new object[] { 1m }
        };

        [Theory]
        [MemberData(nameof(UndefinedValues))]
        public void ParseToEnumStrict_ThrowsForWhatIsNotDefined(object value)
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => value.ParseToEnumStrict<Access>());
        }

        [Fact]
        public void ParseToEnumStrict_ThrowsForLongBeyondTheUnderlyingRange()
        {
            // 2^32 + 2 would wrap around to Write if it were not checked against the int range.
            Assert.Throws<OverflowException>(() => 4294967298L.ParseToEnumStrict<Access>());
        }

        #endregion Public Methods
    }
}

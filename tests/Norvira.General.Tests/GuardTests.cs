/*
 * Runs every Guard check through two data-driven theories. Each case is a lambda wrapped as an
 * Action. The good cases must return without throwing. Each bad case must throw exactly its listed
 * exception type. The fixed date and the flags enum give the date and enum checks fixed edge
 * values.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Norvira.General.Tests
{
    public class GuardTests
    {
        #region Public Methods

        /// <summary>
        /// Has no member with value 3, so Read | Write is not defined and IsDefined rejects it.
        /// </summary>
        [Flags]
        public enum Access
        {
            Read = 1,
            Write = 2
        }

        /// <summary>
        /// A fixed date keeps the comparison cases independent of the clock. One tick either side
        /// marks the boundary.
        /// </summary>
        private static readonly DateTime Today = new DateTime(2020, 1, 31);

        /// <summary>
        /// Some passing cases are worth noting. IsNotEmpty accepts a null Guid?. IsShorterThan
        /// accepts "abc" at a limit of 3, so a length equal to the limit passes.
        /// IsLaterThanOrEqualTo accepts equal dates, and IsNullOrDefined accepts null.
        /// </summary>
        public static IEnumerable<object[]> GoodInput => new[]
        {
            new object[] { (Action)(() => Guard.IsNotNullOrWhiteSpace("a", "value")) },
            new object[] { (Action)(() => Guard.IsNotNull(new object(), "value")) },
            new object[] { (Action)(() => Guard.IsNotEmpty(new[] { 1 }, "value")) },
            new object[] { (Action)(() => Guard.IsNotEmpty(Guid.NewGuid(), "value")) },
            new object[] { (Action)(() => Guard.IsNotEmpty((Guid?)null, "value")) },
            new object[] { (Action)(() => Guard.IsNotNullOrEmpty(Guid.NewGuid(), "value")) },
            new object[] { (Action)(() => Guard.IsNonNegative(0, "value")) },
            new object[] { (Action)(() => Guard.IsGreaterThan0(1, "value")) },
            new object[] { (Action)(() => Guard.IsGreaterThan0(1L, "value")) },
            new object[] { (Action)(() => Guard.IsShorterThan("abc", 3, "value")) },
            new object[] { (Action)(() => Guard.IsTrue(true, "value")) },
            new object[] { (Action)(() => Guard.IsLaterThan(Today.AddTicks(1), Today, "value")) },
            new object[] { (Action)(() => Guard.IsLaterThanOrEqualTo(Today, Today, "value")) },
            new object[] { (Action)(() => Guard.IsDefined(Access.Write, "value")) },
            new object[] { (Action)(() => Guard.IsNullOrDefined((Access?)null, "value")) },
            new object[] { (Action)(() => Guard.IsNullOrDefined((Access?)Access.Read, "value")) }
        };

        /// <summary>
        /// Some expected types are easy to misread. Whitespace and a Guid.Empty passed to
        /// IsNotNullOrEmpty give ArgumentNullException, not ArgumentException. IsLaterThan rejects
        /// equal dates. "abcd" fails IsShorterThan at 3, and the undefined value 4 fails
        /// IsNullOrDefined.
        /// </summary>
        public static IEnumerable<object[]> BadInput => new[]
        {
            new object[] { (Action)(() => Guard.IsNotNullOrWhiteSpace(" ", "value")), typeof(ArgumentNullException) },
            new object[] { (Action)(() => Guard.IsNotNullOrWhiteSpace(null, "value")), typeof(ArgumentNullException) },
            new object[] { (Action)(() => Guard.IsNotNull(null, "value")), typeof(ArgumentNullException) },
            new object[] { (Action)(() => Guard.IsNotEmpty(new int[0], "value")), typeof(ArgumentException) },
            new object[] { (Action)(() => Guard.IsNotEmpty(Guid.Empty, "value")), typeof(ArgumentException) },
            new object[] { (Action)(() => Guard.IsNotNullOrEmpty(null, "value")), typeof(ArgumentNullException) },
            new object[] { (Action)(() => Guard.IsNotNullOrEmpty(Guid.Empty, "value")), typeof(ArgumentNullException) },
            new object[] { (Action)(() => Guard.IsNonNegative(-1, "value")), typeof(ArgumentOutOfRangeException) },
            new object[] { (Action)(() => Guard.IsGreaterThan0(0, "value")), typeof(ArgumentOutOfRangeException) },
            new object[] { (Action)(() => Guard.IsGreaterThan0(0L, "value")), typeof(ArgumentOutOfRangeException) },
            new object[] { (Action)(() => Guard.IsShorterThan("abcd", 3, "value")), typeof(ArgumentOutOfRangeException) },
            new object[] { (Action)(() => Guard.IsTrue(false, "value")), typeof(ArgumentException) },
            new object[] { (Action)(() => Guard.IsLaterThan(Today, Today, "value")), typeof(ArgumentOutOfRangeException) },
            new object[] { (Action)(() => Guard.IsLaterThanOrEqualTo(Today.AddTicks(-1), Today, "value")), typeof(ArgumentOutOfRangeException) },
            new object[] { (Action)(() => Guard.IsDefined(Access.Read | Access.Write, "value")), typeof(ArgumentOutOfRangeException) },
            new object[] { (Action)(() => Guard.IsNullOrDefined((Access?)4, "value")), typeof(ArgumentOutOfRangeException) }
        };

        /// <summary>
        /// Wrapping each guard call in an Action lets one theory cover every check.
        /// </summary>
        [Theory]
        [MemberData(nameof(GoodInput))]
        public void Check_LetsGoodInputPass(Action check)
        {
            check();
        }

        [Theory]
        [MemberData(nameof(BadInput))]
        public void Check_ThrowsItsOwnExceptionOnBadInput(Action check, Type exceptionType)
        {
            // xUnit's Assert.Throws with a Type requires that exact type, not a subclass. This
            // keeps ArgumentNullException distinct from its base ArgumentException.
            Assert.Throws(exceptionType, check);
        }

        #endregion Public Methods
    }
}

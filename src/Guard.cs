/*
 * Precondition checks that throw argument exceptions carrying the parameter name when a value
 * breaks a rule and return silently otherwise. Null handling differs between them: nullable values
 * pass several checks when null.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace Norvira.General
{
    /// <summary>
    /// The debugger steps over these methods instead of into them, so a failure appears at the
    /// caller's line.
    /// </summary>
    [DebuggerStepThrough]
    public static class Guard
    {
        #region Public Methods

        public static void IsNotNullOrWhiteSpace(string value, string name)
        {
            if (string.IsNullOrWhiteSpace(value)) throw new ArgumentNullException(name);
        }

        public static void IsNotNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }

        public static void IsNotEmpty(ICollection value, string name)
        {
            if (value.Count == 0) throw new ArgumentException(name);
        }

        public static void IsNotEmpty(Guid? value, string name)
        {
            // A null Guid? is not equal to Guid.Empty, so null passes this check.
            if (value == Guid.Empty) throw new ArgumentException(name);
        }

        public static void IsNotNullOrEmpty(Guid? value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
            // An empty Guid is reported with ArgumentNullException as well, the same type as for
            // null.
            if (value == Guid.Empty) throw new ArgumentNullException(name);
        }

        public static void IsNonNegative(int value, string name)
        {
            if (value < 0) throw new ArgumentOutOfRangeException(name);
        }

        public static void IsGreaterThan0(int? value, string name)
        {
            // Comparing a null int? with <= gives false, so null passes, just as in the long
            // overload.
            if (value <= 0) throw new ArgumentOutOfRangeException(name);
        }

        public static void IsGreaterThan0(long? value, string name)
        {
            // Null passes here too.
            if (value <= 0) throw new ArgumentOutOfRangeException(name);
        }

        public static void IsShorterThan(string value, int length, string name)
        {
            // Null counts as short enough.
            if (value == null) return;
            // A length equal to the limit passes: "abc" with a length of 3 does not throw.
            if (value.Length > length) throw new ArgumentOutOfRangeException(name);
        }

        public static void IsTrue(bool value, string name)
        {
            if (!value) throw new ArgumentException("The IsTrue precondition failed", name);
        }

        public static void IsLaterThan(DateTime value, DateTime otherDate, string name)
        {
            // Equal dates fail here, unlike IsLaterThanOrEqualTo below.
            if (value <= otherDate)
                throw new ArgumentOutOfRangeException(name, value, $"The {nameof(IsLaterThan)} precondition failed for date '{value}'");
        }

        public static void IsLaterThanOrEqualTo(DateTime value, DateTime otherDate, string name)
        {
            if (value < otherDate)
                throw new ArgumentOutOfRangeException(name, value, $"The {nameof(IsLaterThanOrEqualTo)} precondition failed for date '{value}'");
        }

        public static void IsDefined<TEnum>(TEnum value, string name) where TEnum : struct, System.Enum
        {
            // For flags enums, a combined value that is not itself a declared member fails this
            // check.
            if (!System.Enum.IsDefined(typeof(TEnum), value))
                throw new ArgumentOutOfRangeException(name, value, $"The {nameof(IsDefined)} precondition failed for value '{value}'");
        }

        public static void IsNullOrDefined<TEnum>(TEnum? value, string name) where TEnum : struct, System.Enum
        {
            if (value == null)
                return;
            if (!System.Enum.IsDefined(typeof(TEnum), value.Value))
                throw new ArgumentOutOfRangeException(name, value, $"The {nameof(IsNullOrDefined)} precondition failed for value '{value}'");
        }
        #endregion Public Methods
    }
}

using System;

namespace Norvira.General
{
    public static class EnumExtensions
    {
        #region Public Methods

        /// <summary>
        /// True when any bit of flag is set in value, not only when all of them are; a flag of 0
        /// always gives false.
        /// </summary>
        public static bool IsFlagSet<TEnum>(this TEnum value, TEnum flag)
        {
            var numeric = Convert.ToInt64(value);
            var flagValue = Convert.ToInt64(flag);
            return (numeric & flagValue) != 0;
        }

        /// <summary>
        /// Parses the value to string or, if value is integral, to specified enum based on exact
        /// matches (case-insensitive OR underlying value). Throws if neither of those work
        /// </summary>
        public static TEnum ParseToEnumStrict<TEnum>(this object value) where TEnum : struct, Enum
        {
            //String can be either a number or a particular value;

            if (value is string stringValue)
            {
                // A numeric string such as "5" also parses, and it is accepted only if 5 is a
                // defined member; the IsDefined check also rejects combined names such as "A, B".
                if (Enum.TryParse(stringValue, true, out TEnum strictlyParsed) &&
                    Enum.IsDefined(typeof(TEnum), strictlyParsed))
                    return strictlyParsed;
            }
            else if (value is int || value is byte || value is short || value is long)
            {
                //According to definition of Enum.Parse() result may be undefined

                var type = typeof(TEnum);

                if (Enum.IsDefined(type, Convert.ChangeType(value, Enum.GetUnderlyingType(type))))
                    return (TEnum)Enum.ToObject(type, value);
            }

            // Reached for null, for unsupported types such as uint or decimal, and for undefined
            // values.
            throw new ArgumentOutOfRangeException("value",
                "Specified value (" + (value?.ToString() ?? "null") +
                ") was not defined by enumeration " + typeof(TEnum).Name);
        }

        #endregion Public Methods
    }
}

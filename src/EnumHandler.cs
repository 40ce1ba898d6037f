/*
 * Lists an enum's values and parses strings into enum values. A string that cannot be parsed
 * yields the default value instead of an exception, and the list overloads apply this rule to each
 * item.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norvira.General
{
    public class EnumHandler
    {
        #region Public Methods

        public static TEnum[] GetEnumValues<TEnum>() where TEnum : System.Enum
        {
            return (TEnum[])System.Enum.GetValues(typeof(TEnum));
        }

        public static TEnum ParseEnum<TEnum>(string enumValue) where TEnum : struct
        {
            // The parse is case-sensitive here. A numeric string parses even when no member has
            // that value.
            return System.Enum.TryParse(enumValue, out TEnum result)
                ? result
                : default(TEnum);
        }

        public static List<TEnum> ParseEnums<TEnum>(List<string> enums) where TEnum : struct
        {
            return enums.Select(ParseEnum<TEnum>).ToList();
        }

        public static List<TEnum> ParseEnums<TEnum>(string enums, char separator) where TEnum : struct
        {
            // Surrounding whitespace and leading or trailing separators are removed first, so
            // "A,B," splits into two items. An empty string gives one empty item, which becomes
            // the default value.
            return ParseEnums<TEnum>(enums.Trim().Trim(separator).Split(separator).ToList());
        }

        #endregion Public Methods
    }
}

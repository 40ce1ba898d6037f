/*
 * Converts a string to type T with Convert.ChangeType, using special rules for booleans and
 * nullable types.
 */
using System;

namespace Norvira.General
{
    public static class TypeConverter
    {
        #region Public Methods

        public static T Convert<T>(string value)
        {
            var type = typeof(T);

            if (type == typeof(bool) || type == typeof(bool?))
                value = value != null && (value == "1" || value.ToLower() == "true") ? "True" : "False";

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                // A null or empty string gives null for a nullable target. Otherwise the value is
                // converted to the underlying type.
                if (string.IsNullOrEmpty(value))
                    return default(T);

                return (T)System.Convert.ChangeType(value, type.GetGenericArguments()[0]);
            }

            return (T)System.Convert.ChangeType(value, type);
        }

        #endregion Public Methods
    }
}

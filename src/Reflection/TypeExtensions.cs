/*
 * Lists a type's public properties that have no set accessor, as PropertyInfo objects or as names.
 * A property with a private setter still counts as writable.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Norvira.General.Reflection
{
    public static class TypeExtensions
    {
        #region Public Methods

        public static List<PropertyInfo> ReadOnlyProperties(this System.Type type)
        {
            return type.GetProperties().Where(property => !property.CanWrite).ToList();
        }

        public static List<string> ReadOnlyPropertiesNames(this System.Type type)
        {
            var readOnlyProperties = ReadOnlyProperties(type);

            return readOnlyProperties.Select(property => property.Name).ToList();
        }

        #endregion Public Methods
    }
}

/*
 * Collects the current values of a type's public static properties whose declared type can be
 * assigned to entityType, skipping null values. Each matching getter is called twice: once to
 * check for null and once to read the value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Norvira.General
{
    public static class TypeExtensions
    {
        #region Public Methods

        public static List<object> GetAllPublicStaticPropertyValuesOfType(this System.Type type, System.Type entityType)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(t => entityType.IsAssignableFrom(t.PropertyType))
                .Where(t => t.GetValue(null) != null)
                .Select(t => t.GetValue(null)).ToList();
        }

        #endregion Public Methods
    }
}

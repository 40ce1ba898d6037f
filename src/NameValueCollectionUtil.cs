using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;

namespace Norvira.General
{
    public static class NameValueCollectionUtil
    {
        #region Public Methods

        /// <summary>
        /// Uses the static type TModel, not the runtime type, so properties added only in a
        /// subclass are left out.
        /// </summary>
        public static NameValueCollection ReflectToParams<TModel>(TModel model)
        {
            if (model == null)
                return null;

            // Only readable properties with a public getter are used, so write-only ones are
            // skipped; an indexer property would throw at GetValue.
            var properties = from p in typeof(TModel).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty)
                             where p.GetMethod?.IsPublic == true
                             select p;
            var collection = new NameValueCollection();
            foreach (var p in properties)
                collection.AddToCollection(p.Name, p.GetValue(model), p.PropertyType);
            return collection;
        }

        /// <summary>
        /// Add a value to the collection; array values are added one by one.
        /// </summary>
        /// <param name="collection">NameValueCollection for the new values.</param>
        /// <param name="name">Name of the value for the key.</param>
        /// <param name="value">Value to add</param>
        /// <param name="typeOfValue">Type of the value to add.</param>
        public static void AddToCollection(this NameValueCollection collection, string name, object value, Type typeOfValue)
        {
            // Null values and blank names are skipped, so the property does not appear at all.
            if (value == null || string.IsNullOrWhiteSpace(name))
                return;

            // Each array element is added under the same name, so the collection holds several
            // values for that key; nested arrays are flattened recursively.
            if (typeOfValue.IsArray)
            {
                var elementType = typeOfValue.GetElementType();
                if (elementType == null || !(value is Array values))
                    return;
                foreach (var element in values)
                    collection.AddToCollection(name, element, elementType);
                return;
            }

            if (typeOfValue == typeof(string))
            {
                collection.Add(name, value as string);
                return;
            }

            if (typeOfValue == typeof(DateTime) || typeOfValue == typeof(DateTime?))
            {
                // DateTime is converted to UTC and written in sortable format, for example
                // "2020-01-31T13:05:00"; a local value shifts by the machine's offset.
                collection.Add(name, string.Format("{0:s}", ((DateTime?)value).Value.ToUniversalTime()));
                return;
            }

            // Types that implement IConvertible, such as int; any other value is written with
            // Convert.ToString below.
            if (typeof(IConvertible).IsAssignableFrom(typeOfValue))
            {
                collection.Add(name, Convert.ChangeType(value, typeof(string)) as string);
                return;
            }

            // Convert.ToString uses the current culture, so decimals and doubles may be written
            // with a comma.
            collection.Add(name, Convert.ToString(value));
        }

        #endregion Public Methods
    }
}

/*
 * Checks that ReflectToParams turns each readable public property with a value into collection
 * entries. Arrays are flattened into several values under one key, dates are formatted and other
 * objects fall back to ToString. A null model gives null, and AddToCollection ignores blank names.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Xunit;

namespace Norvira.General.Tests
{
    public class NameValueCollectionUtilTests
    {
        #region Public Methods

        /// <summary>
        /// Mixes a null string, nested arrays, UTC dates, an object-typed list and a write-only
        /// property to cover each branch.
        /// </summary>
        public class Model
        {
            public string Name { get; set; } = "Ann";

            public string Missing { get; set; }

            public int Count { get; set; } = 7;

            public int[][] Numbers { get; set; } = { new[] { 1, 2 }, new[] { 3 } };

            public DateTime Created { get; set; } = new DateTime(2020, 1, 31, 13, 5, 0, DateTimeKind.Utc);

            public DateTime? Changed { get; set; } = new DateTime(2021, 2, 1, 8, 0, 0, DateTimeKind.Utc);

            public object Tags { get; set; } = new List<string>();

            public string WriteOnly { set { } }
        }

        [Fact]
        public void ReflectToParams_AddsAValuePerPublicProperty()
        {
            var collection = NameValueCollectionUtil.ReflectToParams(new Model());

            // Missing is null and WriteOnly cannot be read, so neither gets a key. The remaining
            // keys keep declaration order.
            Assert.Equal(new[] { "Name", "Count", "Numbers", "Created", "Changed", "Tags" }, collection.AllKeys);
            Assert.Equal("Ann", collection["Name"]);
            Assert.Equal("7", collection["Count"]);
            // The jagged array { {1, 2}, {3} } is flattened into three values under the single key
            // "Numbers".
            Assert.Equal(new[] { "1", "2", "3" }, collection.GetValues("Numbers"));
            // Dates are written to the second without a zone suffix, and the nullable date is
            // formatted the same way.
            Assert.Equal("2020-01-31T13:05:00", collection["Created"]);
            Assert.Equal("2021-02-01T08:00:00", collection["Changed"]);
            // A non-array object is written with its ToString result.
            Assert.Equal(new List<string>().ToString(), collection["Tags"]);
        }

        [Fact]
        public void ReflectToParams_NullModelGivesNull()
        {
            Assert.Null(NameValueCollectionUtil.ReflectToParams<Model>(null));
        }

        [Fact]
        public void AddToCollection_LeavesOutBlankNames()
        {
            var collection = new NameValueCollection();

            collection.AddToCollection(" ", "value", typeof(string));

            Assert.Empty(collection);
        }

        #endregion Public Methods
    }
}

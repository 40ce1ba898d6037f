/*
 * Checks that a property counts as read-only only when it has no setter at all. Code has a private
 * setter and is excluded. The get-only Id and the expression-bodied Display are included, in
 * declaration order, both as names and as PropertyInfo.
 */
using System.Linq;
using Norvira.General.Reflection;
using Xunit;

namespace Norvira.General.Tests.Reflection
{
    public class TypeExtensionsTests
    {
        #region Public Methods

        public class Customer
        {
            public int Id { get; }

            public string Name { get; set; }

            public string Code { get; private set; }

            public string Display => Name + Code;
        }

        [Fact]
        public void ReadOnlyProperties_GivesOnlyPropertiesWithoutASetter()
        {
            Assert.Equal(new[] { "Id", "Display" }, typeof(Customer).ReadOnlyPropertiesNames());
            Assert.Equal(new[] { "Id", "Display" }, typeof(Customer).ReadOnlyProperties().Select(property => property.Name));
        }

        #endregion Public Methods
    }
}

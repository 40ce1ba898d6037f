/*
 * Sorting with NameComparer.Default puts "Ann" before the longer names it prefixes and "AnnLis"
 * before "Anne". The hyphenated "Ann-Lis" goes after all the others.
 */
using System.Collections.Generic;
using Xunit;

namespace Norvira.General.Tests
{
    public class NameComparerTests
    {
        #region Public Methods

        [Fact]
        public void Default_SortsHyphenLastAndPrefixFirst()
        {
            var names = new List<string> { "Ann-Lis", "Anne", "AnnLis", "Ann" };

            names.Sort(NameComparer.Default);

            Assert.Equal(new[] { "Ann", "AnnLis", "Anne", "Ann-Lis" }, names);
        }

        #endregion Public Methods
    }
}

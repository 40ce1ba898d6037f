/*
 * Orders strings ordinally, character by character, except that a hyphen sorts after every other
 * character. Only one shared instance exists, exposed through Default.
 */
using System;
using System.Collections.Generic;

namespace Norvira.General
{
    public sealed class NameComparer : IComparer<string>
    {
        #region Private Constructors

        /// <summary>
        /// The private constructor together with this static initializer ensures Default is the
        /// only instance.
        /// </summary>
        static NameComparer()
          => Default = new NameComparer();

        private NameComparer()
        {
        }

        #endregion Private Constructors

        #region Public Properties

        public static NameComparer Default { get; }

        #endregion Public Properties

        #region Public Methods

        public int Compare(string? x, string? y)
        {
            var minLength = Math.Min(x.Length, y.Length);

            for (int i = 0; i < minLength; i++)
            {
                // At the first differing position a hyphen loses: "Ann-Marie" against "Anna"
                // differs at index 3 ('-' against 'a'), so "Anna" sorts first. Other characters
                // compare by their UTF-16 code values. When one string is a prefix of the other,
                // the shorter one comes first.
                if (x[i] != y[i])
                {
                    if (x[i] == '-')
                        return 1;
                    if (y[i] == '-')
                        return -1;
                    return x[i].CompareTo(y[i]);
                }
            }

            // Now we ran out of characters in one string.
            return x.Length - y.Length;
        }

        #endregion Public Methods
    }
}

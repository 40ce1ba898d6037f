/*
 * Pairs a Guid key with a string value. The constructor requires a Guid, but the KeyGuid property
 * is nullable and settable, so the key can be set to null later.
 */
using System;

namespace Norvira.General
{
    public class KeyValuePairGuidString
    {
        #region Public Constructors

        public KeyValuePairGuidString(Guid keyGuid, string value)
        {
            KeyGuid = keyGuid;
            Value = value;
        }

        #endregion Public Constructors

        #region Public Properties

        public Guid? KeyGuid { get; set; }

        public string Value { get; set; }

        #endregion Public Properties
    }
}

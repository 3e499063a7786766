/*
 * Bit flags describing how a collection is accessed.
 */
using System;

namespace Emby.TV.Dtv.Model.Common
{
    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1 << 0,
        ModifyExistingContent = 1 << 1,

        /// <summary>
        /// Value 6 includes the ModifyExistingContent bit (2) plus bit 4, so a flag test for
        /// ModifyExistingContent also matches it.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 1 << 2
    }
}

/*
 * Defines an internal, memberless marker attribute named EmbeddedAttribute in the
 * Microsoft.CodeAnalysis namespace.
 */
using System;

#pragma warning disable CA1019, CA1801

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : Attribute
    {
        public EmbeddedAttribute()
        {
        }
    }
}

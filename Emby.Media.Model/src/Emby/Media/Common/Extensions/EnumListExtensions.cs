/*
 * Picks the enum value with the highest OrdinalAttribute not above a given member's ordinal, and
 * lists an enum type's values through EnumCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Media.Common.Extensions
{
    public static class EnumListExtensions
    {
        public static T? GetHighestOrdinal<T>(this IEnumerable<T> enumList, T inclusiveMaximum) where T : struct, Enum
        {
            var inclusiveMaximumOrdinal = inclusiveMaximum.GetOrdinal();
            // Because nullable comparison is false when either side is null, entries without an
            // ordinal never qualify, and a maximum without one yields null. With ordinals 10, 20
            // and 30 and a maximum of 20, the entry with 20 is chosen; on ties the earliest entry
            // wins.
            var range = enumList
                .Select(e => new {Entry = e, Ordinal = e.GetOrdinal()})
                .Where(e => e.Ordinal <= inclusiveMaximumOrdinal).OrderByDescending(e1 => e1.Ordinal).FirstOrDefault();
            return range?.Entry;
        }

        public static IList<T> GetAll<T>(this T enumType) where T : Enum => EnumCache.GetValues<T>();
    }
}

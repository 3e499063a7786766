/*
 * Picks, from a sequence of enum values, the one whose OrdinalAttribute value is highest without
 * exceeding that of inclusiveMaximum.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Server.MediaEncoding.Codecs.Common.Helpers
{
    public static class EnumListExtensions
    {
        /// <summary>
        /// Values without an ordinal fail the comparison and are dropped; if inclusiveMaximum has
        /// none, the result is null. Ordinals 1, 3 and 5 with a maximum of 4 give the 3 entry.
        /// </summary>
        public static T? GetHighestOrdinal<T>(this IEnumerable<T> enumList, T inclusiveMaximum)
            where T : struct, Enum
        {
            int? inclusiveMaximumOrdinal = inclusiveMaximum.GetOrdinal();
            var selection = enumList
                .Select(e => new { Entry = e, Ordinal = e.GetOrdinal() })
                .Where(e => e.Ordinal <= inclusiveMaximumOrdinal)
                .OrderByDescending(e => e.Ordinal).FirstOrDefault();

            if (selection == null)
            {
                return null;
            }

            return selection.Entry;
        }
    }
}

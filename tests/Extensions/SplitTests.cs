/*
 * Checks the span splitting helpers, which write the range of each part into the caller's Range
 * array and return how many they wrote. Parts turns those ranges back into strings for comparison.
 */
using System;
using System.Linq;
using Emby.Extensions;
using Xunit;

namespace Tests.Extensions
{
    public class SplitTests
    {
        private static string[] Parts(string text, Range[] ranges, int count) => ranges.Take(count).Select(r => text[r]).ToArray();

        [Fact]
        public void CharSeparatorsWriteRangesAndTheLastSlotTakesTheRest()
        {
            const string text = "a,b;;c,d";
            var ranges = new Range[3];
            // With three slots the third takes the rest of the text unsplit, separators included:
            // "a", "b", then ";c,d".
            var count = text.AsSpan().SplitAnyCore(ranges, ",;".AsSpan());
            Assert.Equal(new[] { "a", "b", ";c,d" }, Parts(text, ranges, count));

            ranges = new Range[8];
            // With enough slots and RemoveEmptyEntries, the empty part between the two semicolons
            // is dropped.
            count = text.AsSpan().SplitCore(ranges, new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "a", "b", "c", "d" }, Parts(text, ranges, count));
        }

        [Fact]
        public void StringSeparatorsMatchInOrderAndOptionsTrimAndDropEmpties()
        {
            const string text = " a , b,, c ";
            var ranges = new Range[8];
            // At each comma followed by a space, ", " is taken, so that space goes with the
            // separator: " a ", "b", then "" between the two commas, and "c ".
            var count = text.AsSpan().SplitCore(ranges, new[] { ", ", "," });
            Assert.Equal(new[] { " a ", "b", "", "c " }, Parts(text, ranges, count));

            count = text.AsSpan().SplitAnyCore(ranges, new[] { "," }.AsSpan(), StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "a", "b", "c" }, Parts(text, ranges, count));

            // With no separators given, the text splits on whitespace, here a space and a tab.
            count = "x y\tz".AsSpan().SplitAnyCore(ranges, ReadOnlySpan<char>.Empty);
            Assert.Equal(new[] { "x", "y", "z" }, Parts("x y\tz", ranges, count));
        }
    }
}

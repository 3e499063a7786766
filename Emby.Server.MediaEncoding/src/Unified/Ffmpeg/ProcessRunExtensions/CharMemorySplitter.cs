/*
 * Splits a character span at any of the given delimiter characters. Each segment is returned as a
 * start, a length, and the delimiter that ended it. Runs of delimiters and leading delimiters
 * produce no empty segments, and an empty span gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions
{
    internal static class CharMemorySplitter
    {
        /// <summary>
        /// Example with ',' as delimiter: "ab,,c" gives (0, 2, ',') and (4, 1, null).
        /// </summary>
        public static List<SplitElement> SplitCharMemory(ReadOnlySpan<char> mem, char[] splitChars)
        {
            var ret = new List<SplitElement>();
            SplitElement cur = null;
            for (int i = 0; i < mem.Length; i++)
            {
                bool split = splitChars.Contains(mem[i]);
                if (!split && cur == null)
                {
                    cur = new(i);
                }
                // If the last character is not a delimiter, i is moved one past the end so the
                // segment's length includes that character. That also ends the loop, and because i
                // equals Length, no RightDelimiter is recorded.
                if (i == mem.Length - 1 && !split)
                {
                    i++;
                    split = true;
                }
                if (split && cur != null)
                {
                    cur.Length = i - cur.Start;
                    if (i < mem.Length)
                    {
                        cur.RightDelimiter = mem[i];
                    }
                    ret.Add(cur);
                    cur = null;
                }
            }
            return ret;
        }

        public sealed class SplitElement
        {
            public SplitElement(int start)
            {
                Start = start;
            }

            public int Start { get; }
            public int Length { get; set; }
            /// <summary>
            /// Null when the segment runs to the end of the span.
            /// </summary>
            public char? RightDelimiter { get; set; }
        }
    }
}

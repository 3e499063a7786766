/*
 * Splits a character span into Range entries that point back into the original span, following
 * string.Split but capped at the destination length. Both SplitAnyCore overloads copy their
 * separators to an array and pass them to SplitCore. SplitCore splits a string copy of the source
 * and hands the parts to WriteSplitRanges. WriteSplitRanges rebuilds each part's position, applies
 * the trim and remove-empty options, and returns how many ranges it wrote.
 */
using System;

namespace Emby.Extensions;

public static class MemoryExtensions
{
    public static int SplitAnyCore(this ReadOnlySpan<char> source, Span<Range> destination, ReadOnlySpan<char> separators, StringSplitOptions options = StringSplitOptions.None)
    {
        return source.SplitCore(destination, separators.ToArray(), options);
    }

    public static int SplitAnyCore(this ReadOnlySpan<char> source, Span<Range> destination, ReadOnlySpan<string> separators, StringSplitOptions options = StringSplitOptions.None)
    {
        return source.SplitCore(destination, separators.ToArray(), options);
    }

    public static int SplitCore(this ReadOnlySpan<char> source, Span<Range> destination, string[] separators, StringSplitOptions options = StringSplitOptions.None)
    {
        // An empty destination writes nothing and returns 0, before any string is built.
        if (destination.IsEmpty)
            return 0;

        // Use BCL's string.Split as semantic reference (handles multi-character separators)
        string[] parts = source.ToString().Split(separators, StringSplitOptions.None);
        return WriteSplitRanges(source, destination, parts, separators, options);
    }

    public static int SplitCore(this ReadOnlySpan<char> source, Span<Range> destination, char[] separators, StringSplitOptions options = StringSplitOptions.None)
    {
        if (destination.IsEmpty)
            return 0;

        // Use BCL's string.Split as semantic reference (handles edge cases correctly)
        string[] parts = source.ToString().Split(separators, StringSplitOptions.None);
        return WriteSplitRanges(source, destination, parts, null, options);
    }

    /// <summary>
    /// The parts must come from splitting this same source with StringSplitOptions.None, so that
    /// adding up part and separator lengths gives real source positions.
    /// </summary>
    private static int WriteSplitRanges(ReadOnlySpan<char> source, Span<Range> destination, string[] parts, string[] separators, StringSplitOptions options)
    {
        bool keepEmpty = (options & StringSplitOptions.RemoveEmptyEntries) == 0;
        bool trim = (options & StringSplitOptions.TrimEntries) != 0;

        // With one slot no split is needed: the whole source, trimmed if asked, is the only
        // result, or there is none if it is empty and empty entries are removed.
        if (destination.Length == 1)
        {
            int singleStart = 0;
            int singleEnd = source.Length;
            if (trim)
                TrimSplitRange(source, ref singleStart, ref singleEnd);

            if (!keepEmpty && singleStart == singleEnd)
                return 0;

            destination[0] = new Range(singleStart, singleEnd);
            return 1;
        }

        int pos = 0;
        int count = 0;
        for (int i = 0; i < parts.Length; i++)
        {
            int rawStart = pos;
            int rawEnd = pos + parts[i].Length;
            pos = rawEnd;

            // Advance past the separator that ended this part (single characters
            // by default, otherwise the first matching string separator)
            if (i < parts.Length - 1)
            {
                // Char separators are one character wide. For string separators, the first entry
                // in array order that matches at pos sets the width, and the width stays 1 if none
                // matches.
                int separatorLength = 1;
                if (separators is not null && separators.Length > 0)
                {
                    foreach (string separator in separators)
                    {
                        if (!string.IsNullOrEmpty(separator) && source[pos..].StartsWith(separator.AsSpan(), StringComparison.Ordinal))
                        {
                            separatorLength = separator.Length;
                            break;
                        }
                    }
                }
                pos += separatorLength;
            }

            int start = rawStart;
            int end = rawEnd;
            if (trim)
                TrimSplitRange(source, ref start, ref end);

            if (!keepEmpty && start == end)
                continue;

            // The last free slot takes everything from this part's start to the end of source,
            // separators included. For example, "a,b,c" split on ',' into two slots gives 0..1 and
            // 2..5, which is "a" and "b,c".
            if (count == destination.Length - 1)
            {
                end = source.Length;
                if (trim)
                    TrimSplitRange(source, ref start, ref end);
                destination[count++] = new Range(start, end);
                break;
            }

            destination[count++] = new Range(start, end);
        }

        return count;
    }

    /// <summary>
    /// Moves start forward and end back past whitespace. The two never cross, so an all-whitespace
    /// range ends up empty.
    /// </summary>
    private static void TrimSplitRange(ReadOnlySpan<char> source, ref int start, ref int end)
    {
        while (start < end && char.IsWhiteSpace(source[start]))
            start++;
        while (end > start && char.IsWhiteSpace(source[end - 1]))
            end--;
    }
}

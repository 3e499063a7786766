/*
 * Decodes a multiple string structure into one string per language by joining that language's
 * segments. Counts and lengths are bounded by the data present, so truncated input yields fewer or
 * shorter strings rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Emby.TV.Dtv.Model.Tables.ExtendedText
{
    /// <summary>An ATSC multiple string structure: strings by language, each of uncompressed segments.</summary>
    public class AtscText
    {
        public AtscText(ReadOnlySpan<byte> data, ExtendedTextItem owner)
        {
            if (data.Length < 1)
            {
                return;
            }

            var count = data[0];
            var pos = 1;
            // The loop also stops when fewer than four bytes remain for a language code and
            // segment count.
            for (var i = 0; i < count && pos + 4 <= data.Length; i++)
            {
                var language = Encoding.ASCII.GetString(data.Slice(pos, 3));
                var segments = data[pos + 3];
                pos += 4;
                var text = new StringBuilder();
                for (var s = 0; s < segments && pos + 3 <= data.Length; s++)
                {
                    var compression = data[pos];
                    var mode = data[pos + 1];
                    // A length beyond the data is clamped: with 8 bytes left from the segment
                    // header, a length of 10 reads 5.
                    var length = Math.Min(data[pos + 2], data.Length - pos - 3);
                    var bytes = data.Slice(pos + 3, length);
                    // The position advances past every segment, including compressed ones that are
                    // not decoded.
                    pos += 3 + length;

                    // Only uncompressed text is read: mode 0 is Latin-1, 0x3F is UTF-16.
                    if (compression == 0 && mode == 0)
                    {
                        text.Append(Encoding.Latin1.GetString(bytes));
                    }
                    else if (compression == 0 && mode == 0x3F)
                    {
                        text.Append(Encoding.BigEndianUnicode.GetString(bytes));
                    }
                }

                // A repeated language code overwrites the earlier string.
                Strings[language] = text.ToString();
            }
        }

        /// <summary>Text by ISO 639 language code.</summary>
        public Dictionary<string, string> Strings { get; } = new Dictionary<string, string>();

        public override string ToString() => string.Join(" ", Strings.Values);
    }
}

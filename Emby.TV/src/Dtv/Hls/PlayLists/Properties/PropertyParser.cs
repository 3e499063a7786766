using Emby.LiveTV.Extensions;
using Emby.TV.Dtv.Model.Common;

using MediaBrowser.Model.Logging;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Emby.TV.Dtv.Hls.PlayLists.Properties
{
    /// <summary>
    ///  Parser for playlist tag and entry properties.
    /// </summary>
    public static class PropertyParser
    {
        #region Member Data

        /// <summary>
        /// Built once in the static constructor and only read afterwards. Keys missing from this
        /// map are dropped during parsing.
        /// </summary>
        private static readonly Dictionary<string, PlusPropertyType> PlusPropertyAliases;

        #endregion

        static PropertyParser()
        {
            // build dictionaries of aliases for bot plus properties and m3u format
            PlusPropertyAliases = Extensions.CreateAliasMap<PlusPropertyType>();
        }

        #region Methods

        /// <summary>
        /// Parses the m3u attributes.
        /// </summary>
        /// <param name="propSpan">m3u attribute string (seperated by space and key=value).</param>
        /// <param name="logger">optional logger which can be used to log debugging infos.</param>
        /// <returns>List of parsed properties.
        /// Returns empty list if count of items is not equal 2 (key=value)
        /// or known key was not found.</returns>
        public static List<PlusProperty> Parse(ReadOnlySpan<char> propSpan, ILogger logger)
        {
            // Always returns a list and never null. A property without '=' is logged and skipped;
            // an unknown key is skipped silently.
            var ret = new List<PlusProperty>();

            // split all m3u attributes by whitespace (outside of quotes)
            var propList = SplitUnquoted(propSpan, new[] { ' ' });

            // iterate list and fill plus properties
            foreach (var element in propList)
            {
                var property = propSpan.Slice(element.Start, element.Length);

                // each property is splitted by '=', so only 2 result items are expected: key and value
                var keyAndValue = StringHelper.Split(property, new[] { '=' });

                // just for readability assign it to simple strings
                var propertyKey = keyAndValue[0].ToString();

                // Checked only after the key is read; a property without '=' still yields one
                // piece, so index 0 exists.
                if (keyAndValue.Length < 2)
                {
                    logger?.Warn("PropertyParser: Error parsing property: {0}", property.ToString());
                    continue;
                }

                // check if we know the key
                if (!PlusPropertyAliases.TryGetValue(propertyKey, out PlusPropertyType propPropType))
                    continue;

                // Trim removes every leading and trailing double quote, so "abc" and "abc both
                // become abc.
                var parsedPlusProp = new PlusProperty(propPropType, keyAndValue[1].ToString().Trim('"'));

                ret.Add(parsedPlusProp);
            }

            return ret;
        }

        /// <summary>
        /// Parse entry file name for streamId (which consists of only digits)
        /// e.g. "http://localhost/stream/131469.m3u8" -> 131469
        /// </summary>
        /// <param name="name">file name for url stream file.</param>
        /// <returns>streamId which is in url (if found).</returns>
        public static int? ParseFileNameDigits(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            // "m3u8" must be removed before "m3u"; in the other order, removing "m3u" first would
            // leave a stray "8" that counts as a second digit group.
            name = name.Replace("m3u8", string.Empty, StringComparison.OrdinalIgnoreCase);
            name = name.Replace("m3u", string.Empty, StringComparison.OrdinalIgnoreCase);

            var nameArr = name.Trim().ToCharArray();
            for (var i = 0; i < nameArr.Length; i++)
                if (!char.IsDigit(nameArr[i]))
                    nameArr[i] = ' ';

            var newName = new string(nameArr);
            // Example: ".../stream/131469.m3u8" leaves one group, 131469. A URL with a port such
            // as ":8080/stream/5.m3u8" leaves two groups and returns null.
            var foundIds = newName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // A value too large for int fails TryParse and returns null.
            if (foundIds.Length == 1 && foundIds[0].Length > 0 && int.TryParse(foundIds[0], out var foundId))
            {
                return foundId;
            }

            return null;
        }

        /// <summary>
        /// Returns start and length pairs into mem rather than substrings. Separators inside double
        /// quotes stay in the element, and runs of separators yield no empty elements. Example:
        /// a="x y" b=1 gives (0,7) and (8,3).
        /// </summary>
        private static List<SplitElement> SplitUnquoted(ReadOnlySpan<char> mem, char[] splitChars)
        {
            var ret = new List<SplitElement>();

            SplitElement element = null;
            var foundQuotes = false;
            for (var i = 0; i < mem.Length; i++)
            {
                var foundSplitChar = !foundQuotes && splitChars.Contains(mem[i]);

                // skip all chars until first non-split char is found (indicating the beginning of a word)
                if (!foundSplitChar && element == null)
                {
                    element = new SplitElement(i);
                }

                // track quotes
                if (mem[i] == '"')
                {
                    // An unmatched quote keeps every remaining separator inside the current
                    // element, so the rest of the input becomes one element.
                    foundQuotes = !foundQuotes;
                }

                // Ignore last items spliting at the end (to let every non-split char append to the element)
                if (i == mem.Length - 1 && !foundSplitChar)
                {
                    // At the last character, i is moved one past the end so that the computed
                    // length includes that character. The loop then exits, and the final element
                    // keeps a null RightDelimiter.
                    ++i;
                    foundSplitChar = true;
                }

                // or add found element
                if (foundSplitChar && element != null)
                {
                    element.Length = i - element.Start;
                    if (i < mem.Length)
                    {
                        element.RightDelimiter = mem[i];
                    }

                    ret.Add(element);
                    element = null;
                }
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// Start and Length index into the span that was split; RightDelimiter is null for an
        /// element that ends the input.
        /// </summary>
        public class SplitElement
        {
            public SplitElement(int start)
            {
                this.Start = start;
            }

            public int Start { get; } // start index of element
            public int Length { get; set; } // length of element
            public char? RightDelimiter { get; set; } // delimiter on the right side
        }
    }
}

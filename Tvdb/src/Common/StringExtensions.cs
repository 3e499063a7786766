using System.Text;

namespace Tvdb.Common
{
    public static class StringExtensions
    {
        /// <summary>
        /// Lower case letters and digits, runs of white space as one space, everything else dropped, so
        /// "Night of the Storm (Part 1)" gives "night of the storm part 1".
        /// </summary>
        public static string AsComparableName(this string name)
        {
            var builder = new StringBuilder(name.Length);

            foreach (var c in name)
            {
                if (char.IsLetterOrDigit(c))
                {
                    builder.Append(char.ToLowerInvariant(c));
                }
                else if (char.IsWhiteSpace(c) && builder.Length > 0 && builder[builder.Length - 1] != ' ')
                {
                    builder.Append(' ');
                }
            }

            return builder.ToString().TrimEnd();
        }
    }
}

using System.Linq;
using System.Text;
using Emby.Ffmpeg.Model.Configuration.Enums;

namespace Emby.Ffmpeg.Model.Configuration
{
    /// <summary>
    /// How a command is rendered for the environment that runs it.
    /// </summary>
    public class CommandConfiguration
    {
        private const string PlainCharacters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_-./:=,+@%";

        public PathEscapingStyle EscapingStyle { get; set; } = PathEscapingStyle.Posix;

        /// <summary>
        /// When true (the default), an input's demuxer is named with -f; when false ffmpeg probes
        /// the format.
        /// </summary>
        public bool SpecifyDemuxerFormat { get; set; } = true;

        /// <summary>
        /// Quotes one argument per <see cref="EscapingStyle"/>; an argument of plain characters
        /// stays as it is.
        /// </summary>
        public string Escape(string argument)
        {
            if (argument == null)
            {
                return null;
            }

            var windows = EscapingStyle == PathEscapingStyle.Windows || EscapingStyle == PathEscapingStyle.WindowsNoLiteralCaret;
            if (argument.Length > 0 && argument.All(c => PlainCharacters.IndexOf(c) >= 0 || (windows && c == '\\')))
            {
                return argument;
            }

            switch (EscapingStyle)
            {
                case PathEscapingStyle.Shell:
                    return "'" + argument.Replace("'", "'\\''") + "'";
                case PathEscapingStyle.Windows:
                case PathEscapingStyle.WindowsNoLiteralCaret:
                    return QuoteWindows(argument, EscapingStyle == PathEscapingStyle.Windows);
                default:
                    var posix = new StringBuilder("\"");
                    foreach (var c in argument)
                    {
                        if (c == '"' || c == '\\' || c == '$' || c == '`')
                        {
                            posix.Append('\\');
                        }

                        posix.Append(c);
                    }

                    return posix.Append('"').ToString();
            }
        }

        private static string QuoteWindows(string argument, bool literalCaret)
        {
            var result = new StringBuilder("\"");
            var backslashes = 0;
            foreach (var c in argument)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (c == '"')
                {
                    // Backslashes before a quote are doubled, and the quote itself is escaped.
                    result.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    result.Append('\\', backslashes);
                }

                backslashes = 0;
                result.Append(literalCaret && c == '^' ? "^^" : c.ToString());
            }

            // Backslashes before the closing quote are doubled so that they do not escape it.
            result.Append('\\', backslashes * 2);
            return result.Append('"').ToString();
        }
    }
}

namespace Emby.Ffmpeg.Common
{
    public static class EscapingHelpers
    {
        /// <summary>
        /// The value in double quotes, with its backslashes and double quotes escaped, so that a
        /// filter chain with commas or spaces stays one argument.
        /// </summary>
        public static string DoubleQuote(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}

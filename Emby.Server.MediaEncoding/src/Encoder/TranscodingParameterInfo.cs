/*
 * Pairs an optional ffmpeg command object with a plain command-line string, and the string-only
 * constructor leaves Command null.
 */
using Emby.Ffmpeg.Model;

namespace Emby.Server.MediaEncoding.Encoder
{
    public class TranscodingParameterInfo
    {
        public TranscodingParameterInfo(FfmpegCommand command, string legacyCommandLine)
        {
            Command = command;
            LegacyCommandLine = legacyCommandLine;
        }

        public TranscodingParameterInfo(string legacyCommandLine) : this(null, legacyCommandLine)
        {
        }

        /// <summary>
        /// Has a public setter, so a null Command from the string-only constructor can be assigned
        /// later.
        /// </summary>
        public FfmpegCommand Command {get;set;}

        public string LegacyCommandLine { get; set; }
    }
}

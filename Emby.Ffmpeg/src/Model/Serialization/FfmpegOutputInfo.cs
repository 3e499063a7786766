using System.Collections.Generic;

namespace Emby.Ffmpeg.Model.Serialization
{
    /// <summary>
    /// One output of a logged command.
    /// </summary>
    public class FfmpegOutputInfo
    {
        public string Url { get; set; }

        public string Protocol { get; set; }

        public string Muxer { get; set; }

        /// <summary>
        /// "v:0 from 0:v:0 libx264" per stream with its source and encoder (or "copy").
        /// </summary>
        public List<string> Streams { get; set; } = new List<string>();
    }
}

using System.Collections.Generic;

namespace Emby.Ffmpeg.Model.Serialization
{
    /// <summary>
    /// One input of a logged command.
    /// </summary>
    public class FfmpegInputInfo
    {
        public string Url { get; set; }

        public string Protocol { get; set; }

        public string Demuxer { get; set; }

        /// <summary>
        /// "0:v:0 h264" per stream with its decoder (or "default").
        /// </summary>
        public List<string> Streams { get; set; } = new List<string>();
    }
}

using System.Collections.Generic;

namespace Emby.ApiClient.Model
{
    /// <summary>
    /// One playable source of an item, with its streams.
    /// </summary>
    public class MediaSourceInfo
    {
        public string Id { get; set; }

        public string Path { get; set; }

        public string StreamUrl { get; set; }

        public long? RunTimeTicks { get; set; }

        public List<MediaStream> MediaStreams { get; set; }

        public int? DefaultAudioStreamIndex { get; set; }

        public int? DefaultSubtitleStreamIndex { get; set; }
    }
}

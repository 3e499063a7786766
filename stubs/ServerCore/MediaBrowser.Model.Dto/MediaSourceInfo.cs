// Stand-in for the server core: a playable source of an item or a channel.
using System.Collections.Generic;
using System.Linq;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.MediaInfo;

namespace MediaBrowser.Model.Dto
{
    public class MediaSourceInfo
    {
        public MediaSourceInfo()
        {
        }

        /// <summary>A copy of the source, with its own stream list and headers.</summary>
        public MediaSourceInfo(MediaSourceInfo source)
        {
            foreach (var property in typeof(MediaSourceInfo).GetProperties())
            {
                if (property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(this, property.GetValue(source));
                }
            }

            MediaStreams = source.MediaStreams.ToList();
            RequiredHttpHeaders = new Dictionary<string, string>(source.RequiredHttpHeaders);
        }

        public string Id { get; set; }
        public string LiveStreamId { get; set; }
        public string Path { get; set; }
        public MediaProtocol Protocol { get; set; }
        public string Container { get; set; }
        public int? Bitrate { get; set; }
        public List<MediaStream> MediaStreams { get; set; } = new List<MediaStream>();
        public bool RequiresOpening { get; set; }
        public bool RequiresClosing { get; set; }
        public int? BufferMs { get; set; }
        public bool SupportsDirectPlay { get; set; }
        public bool SupportsDirectStream { get; set; }
        public bool SupportsTranscoding { get; set; }
        public bool IsInfiniteStream { get; set; }
        public bool IgnoreDts { get; set; }
        public long? RunTimeTicks { get; set; }
        public string EncoderPath { get; set; }
        public MediaProtocol? EncoderProtocol { get; set; }
        public string ProbePath { get; set; }
        public MediaProtocol? ProbeProtocol { get; set; }
        public bool HasMixedProtocols { get; set; }
        public TransportStreamTimestamp? Timestamp { get; set; }
        public Dictionary<string, string> RequiredHttpHeaders { get; set; } = new Dictionary<string, string>();
        public Video3DFormat? Video3DFormat { get; set; }
        public bool RequiresLooping { get; set; }
        public int? TrancodeLiveStartIndex { get; set; }
        /// <summary>What drives a live source (e.g. the tuner host's stream); null for files.</summary>
        public object Controller { get; set; }
        public string DirectStreamUrl { get; set; }
        public bool AddApiKeyToDirectStreamUrl { get; set; }
        public bool IsRemote { get; set; }
        public long? Size { get; set; }
        public string[] Formats { get; set; } = global::System.Array.Empty<string>();
        public int? DefaultAudioStreamIndex { get; set; }
        public int? DefaultSubtitleStreamIndex { get; set; }
        /// <summary>The wall-clock time of the stream's first frame (live streams).</summary>
        public global::System.DateTimeOffset? WallClockStart { get; set; }

        /// <summary>With force, the sum of the streams' known bit rates replaces a known Bitrate too.</summary>
        public void InferTotalBitrate(bool force)
        {
            var total = MediaStreams.Where(s => s.BitRate.HasValue).Sum(s => s.BitRate.Value);
            if ((force || !Bitrate.HasValue) && total > 0)
            {
                Bitrate = total;
            }
        }

        /// <summary>Sets Bitrate, when it is not known, to the sum of the streams' known bit rates.</summary>
        public void InferTotalBitrate() => InferTotalBitrate(false);
    }
}

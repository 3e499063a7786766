// Stand-in for the server core: the options of an encoding request (stream, HLS or conversion).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MediaBrowser.Model.Dlna;

namespace MediaBrowser.Controller.MediaEncoding
{
    public class BaseEncodingJobOptions
    {
        public string Id { get; set; }

        public string MediaSourceId { get; set; }

        public string DeviceId { get; set; }

        public string PlaySessionId { get; set; }

        public string Container { get; set; }

        public bool Static { get; set; }

        public EncodingContext Context { get; set; }

        public long? StartTimeTicks { get; set; }

        public long? DurationTicks { get; set; }

        public string AudioCodec { get; set; }

        public int? AudioBitRate { get; set; }

        public int? AudioChannels { get; set; }

        public int? MaxAudioChannels { get; set; }

        public int? TranscodingMaxAudioChannels { get; set; }

        public int? AudioSampleRate { get; set; }

        public int? AudioStreamIndex { get; set; }

        /// <summary>Comma-separated audio stream indexes; empty: the flat audio fields describe one stream (AudioStreamIndex, else the default).</summary>
        public string AudioStreamIndexes { get; set; }

        public string VideoCodec { get; set; }

        public int? VideoBitRate { get; set; }

        public int? VideoStreamIndex { get; set; }

        public int? Width { get; set; }

        public int? Height { get; set; }

        public int? MaxWidth { get; set; }

        public int? MaxHeight { get; set; }

        public bool RequireNonAnamorphic { get; set; }

        public bool DeInterlace { get; set; }

        public int? SubtitleStreamIndex { get; set; }

        /// <summary>Comma-separated subtitle stream indexes.</summary>
        public string SubtitleStreamIndexes { get; set; }

        public SubtitleDeliveryMethod SubtitleMethod { get; set; }

        public string ManifestSubtitles { get; set; }

        public string VideoSideDataSubs { get; set; }

        public string TranscodeReasons { get; set; }

        public bool EnableAutoStreamCopy { get; set; } = true;

        public bool AllowVideoStreamCopy { get; set; } = true;

        public bool AllowAudioStreamCopy { get; set; } = true;

        public bool AllowInterlacedVideoStreamCopy { get; set; } = true;

        public bool EnableMpegtsM2TsMode { get; set; }

        public string DeviceProfileId { get; set; }

        public bool CopyTimestamps { get; set; }

        public int? MaxVideoBitDepth { get; set; }

        /// <summary>Comma-separated segment containers, the preferred first; null: ts.</summary>
        public string SegmentContainer { get; set; }

        public int? SegmentLength { get; set; }

        public int? SubtitleSegmentLength { get; set; }

        /// <summary>Codec options sent as "[codec-]name=value" query fields, e.g. "h264-deinterlace".</summary>
        public Dictionary<string, string> StreamOptions { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The value of a codec's option, else of the option for all codecs.</summary>
        public string GetOption(string codec, string name)
        {
            if (!string.IsNullOrEmpty(codec) && StreamOptions.TryGetValue(codec + "-" + name, out var value))
            {
                return value;
            }

            return StreamOptions.TryGetValue(name, out value) ? value : null;
        }

        public IEnumerable<RequestedStreamInfo> GetAudioStreams()
        {
            return GetIndexes(AudioStreamIndexes, AudioStreamIndex).Select(i => new RequestedStreamInfo
            {
                Index = i,
                Bitrate = AudioBitRate,
                Codecs = (AudioCodec ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries),
                SampleRate = AudioSampleRate,
                AudioChannels = MaxAudioChannels ?? AudioChannels,
                IsDefault = i == AudioStreamIndex,
            });
        }

        public IEnumerable<RequestedStreamInfo> GetSubtitleStreams()
        {
            return GetIndexes(SubtitleStreamIndexes, SubtitleStreamIndex).Select(i => new RequestedStreamInfo { Index = i, SubtitleDeliveryMethod = SubtitleMethod });
        }

        /// <summary>The comma-separated indexes; with none, the single index when it is set and not negative.</summary>
        private static List<int> GetIndexes(string indexes, int? index)
        {
            var list = (indexes ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries)
                .Select(i => int.Parse(i, CultureInfo.InvariantCulture))
                .ToList();
            if (list.Count == 0 && index.HasValue && index.Value >= 0)
            {
                list.Add(index.Value);
            }

            return list;
        }
    }
}

/*
 * Turns a parsed ffprobe result into a MediaInfo. GetMediaInfo first maps every probed stream
 * through GetMediaStream and keeps only the non-null results. When a format section exists, it
 * then fills in the container, run time and bit rate from that section. For audio items, video
 * streams are retyped before InferTotalBitrate is called. GetValue and GetFrameRate are static
 * helpers that read the tag and disposition dictionaries and the "num/den" rate strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Media.Model.ProbeModel;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;

namespace Emby.Server.MediaEncoding.Probing
{
    /// <summary>
    /// Turns ffprobe's JSON result into the server's media info: the container, duration, size
    /// and bit rate of the format, and one media stream per probed stream.
    /// </summary>
    public sealed class ProbeResultNormalizer
    {
        private readonly ILogger logger;
        private readonly IFileSystem fileSystem;
        private readonly ILocalizationManager localizationManager;

        public ProbeResultNormalizer(ILogger logger, IFileSystem fileSystem, ILocalizationManager localizationManager)
        {
            this.logger = logger;
            this.fileSystem = fileSystem;
            this.localizationManager = localizationManager;
        }

        public MediaInfo GetMediaInfo(ProbeResult data, bool isAudio, string path, MediaProtocol protocol)
        {
            // A null streams array yields an empty list. Streams of an unrecognised codec_type
            // come back null and are dropped, so MediaStreams can hold fewer entries than ffprobe
            // reported.
            var info = new MediaInfo
            {
                Path = path,
                Protocol = protocol,
                MediaStreams = (data.streams ?? Array.Empty<ProbeStream>()).Select(s => GetMediaStream(s, protocol)).Where(s => s is not null).ToList(),
            };

            var format = data.format;
            if (format is not null)
            {
                // ffprobe names a demuxer's formats at once ("mov,mp4,m4a,3gp,3g2,mj2"); the file's
                // extension picks the one that applies, else the first is taken.
                info.Container = GetContainer(format.format_name, path);
                // The pattern is false for a null, zero or negative duration, which leaves
                // RunTimeTicks unset. For example, 5400.5 seconds gives 54,005,000,000 ticks at
                // 10,000,000 ticks per second.
                if (format.duration is > 0)
                {
                    info.RunTimeTicks = TimeSpan.FromSeconds((double)format.duration.Value).Ticks;
                }

                // Copied even when ffprobe reported no bit rate, so Bitrate may be null here.
                info.Bitrate = format.bit_rate;
            }

            if (isAudio)
            {
                // Audio files carry cover art as a video stream: it is no video of the item.
                foreach (var stream in info.MediaStreams.Where(s => s.Type == MediaStreamType.Video))
                {
                    stream.Type = MediaStreamType.EmbeddedImage;
                }
            }

            info.InferTotalBitrate();
            logger.Debug("Probed {0}: {1} streams, container {2}", path, info.MediaStreams.Count, info.Container);
            return info;
        }

        private static string GetContainer(string formatName, string path)
        {
            if (string.IsNullOrEmpty(formatName))
            {
                return null;
            }

            // Example: "mov,mp4,m4a" with path "song.M4A" matches "m4a" ignoring case, while
            // "clip.mkv" matches nothing and falls back to "mov". A null path gives an empty
            // extension.
            var names = formatName.Split(',', StringSplitOptions.RemoveEmptyEntries);
            var extension = System.IO.Path.GetExtension(path ?? string.Empty).TrimStart('.');
            return names.FirstOrDefault(n => string.Equals(n, extension, StringComparison.OrdinalIgnoreCase)) ?? names[0];
        }

        private static MediaStream GetMediaStream(ProbeStream stream, MediaProtocol protocol)
        {
            // The comparison is case-sensitive. Any other codec_type, such as "data", maps to null
            // and the stream is skipped.
            var type = stream.codec_type switch
            {
                "video" => MediaStreamType.Video,
                "audio" => MediaStreamType.Audio,
                "subtitle" => MediaStreamType.Subtitle,
                "attachment" => MediaStreamType.Attachment,
                _ => (MediaStreamType?)null,
            };
            if (type is null)
            {
                return null;
            }

            // A missing index becomes 0. sample_rate arrives as a string and becomes null when
            // absent or unparsable. bits_per_raw_sample wins over bits_per_sample, and a zero
            // bits_per_sample gives null. IsInterlaced is false for a null, "progressive" or
            // "unknown" field order; any other value, such as "tt", makes it true. An empty
            // display aspect ratio is stored as null.
            var result = new MediaStream
            {
                Type = type.Value,
                Index = stream.index ?? 0,
                Codec = stream.codec_name,
                Profile = stream.profile,
                Level = stream.level,
                CodecTag = stream.codec_tag_string,
                Comment = stream.codec_long_name,
                Width = stream.width,
                Height = stream.height,
                PixelFormat = stream.pix_fmt,
                ColorSpace = stream.color_space,
                ColorTransfer = stream.color_transfer,
                ColorPrimaries = stream.color_primaries,
                AspectRatio = string.IsNullOrEmpty(stream.display_aspect_ratio) ? null : stream.display_aspect_ratio,
                RefFrames = stream.refs,
                Channels = stream.channels,
                ChannelLayout = stream.channel_layout,
                SampleRate = int.TryParse(stream.sample_rate, NumberStyles.Integer, CultureInfo.InvariantCulture, out var sampleRate) ? sampleRate : null,
                BitRate = stream.bit_rate,
                BitDepth = stream.bits_per_raw_sample ?? (stream.bits_per_sample > 0 ? stream.bits_per_sample : null),
                TimeBase = stream.time_base,
                RealFrameRate = GetFrameRate(stream.r_frame_rate),
                AverageFrameRate = GetFrameRate(stream.avg_frame_rate),
                IsInterlaced = stream.field_order is { } order && !string.Equals(order, "progressive", StringComparison.OrdinalIgnoreCase) && !string.Equals(order, "unknown", StringComparison.OrdinalIgnoreCase),
                NalLengthSize = stream.nal_length_size,
                Extradata = stream.extradata,
                Protocol = protocol,
            };

            if (stream.tags is { } tags)
            {
                result.Language = GetValue(tags, "language");
                result.Title = GetValue(tags, "title");
                // Rotation stays at its default unless the tag parses as an integer, e.g. "-90"
                // gives -90.
                if (int.TryParse(GetValue(tags, "rotate"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var rotate))
                {
                    result.Rotation = rotate;
                }
            }

            if (stream.disposition is { } disposition)
            {
                // Each flag is true only when its value is exactly the string "1"; a missing key
                // yields null and therefore false.
                result.IsDefault = GetValue(disposition, "default") == "1";
                result.IsForced = GetValue(disposition, "forced") == "1";
                result.IsHearingImpaired = GetValue(disposition, "hearing_impaired") == "1";
            }

            return result;
        }

        private static string GetValue(Dictionary<string, string> values, string key)
        {
            // A linear scan that compares keys case-insensitively. When no key matches,
            // FirstOrDefault returns the default pair, whose Value is null.
            return values.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)).Value;
        }

        /// <summary>
        /// "30000/1001" gives 29.97; "0/0" and unparsable values give null.
        /// </summary>
        private static float? GetFrameRate(string value)
        {
            var parts = (value ?? string.Empty).Split('/');
            // Both parts must parse and be positive. "25/1" gives 25, while "25" has one part and
            // gives null.
            if (parts.Length == 2
                && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var num)
                && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var den)
                && num > 0 && den > 0)
            {
                return num / den;
            }

            return null;
        }
    }
}

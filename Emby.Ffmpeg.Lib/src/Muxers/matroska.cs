/*
 * Describes the Matroska output format (mkv, video/x-matroska, with h264, vorbis and ass as its
 * video, audio and subtitle codecs) and its muxer options. OptionDefinitions lists each option's
 * name, help text, default and flags, and for numbers and enums also the allowed range. The typed
 * nullable properties below read and write the same names through the base Options store, which is
 * split by type into Int, Int64 and Bool. A property and its definition are tied only by the
 * string key, so renaming one without the other breaks the link.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Muxers
{
    //TYPE: muxer
    [Serializable]
    public sealed class matroska : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = @"matroska";
        private const string ConstDescription = @"Matroska";
        private static readonly string[] ConstExtensions = new[] {@"mkv"};
        private const string ConstMimeType = @"video/x-matroska";
        private static readonly Media.Model.Enums.VideoMediaTypes? ConstVideoCodec = Media.Model.Enums.VideoMediaTypes.h264;
        private static readonly Media.Model.Enums.AudioMediaTypes? ConstAudioCodec = Media.Model.Enums.AudioMediaTypes.vorbis;
        private static readonly Media.Model.Enums.SubtitleMediaTypes? ConstSubtitleCodec = Media.Model.Enums.SubtitleMediaTypes.ass;

        public matroska() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each entry's arguments run as name, help text, default and flags, then minimum and
        /// maximum for numeric and enum options. Boolean entries give their default and its text
        /// form instead.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("reserve_index_space", @"Reserve a given amount of space (in bytes) at the beginning of the file for the index (cues).", 0, AvOptionFlags.Encoding, 0, int.MaxValue),
            new OptionDefBool("cues_to_front", @"Move Cues (the index) to the front by shifting data if necessary", false, @"False", AvOptionFlags.Encoding),
            new OptionDefInt("cluster_size_limit", @"Store at most the provided amount of bytes in a cluster.", -1, AvOptionFlags.Encoding, -1, int.MaxValue),
            new OptionDefInt64("cluster_time_limit", @"Store at most the provided number of milliseconds in a cluster.", -1L, AvOptionFlags.Encoding, -1L, long.MaxValue),
            new OptionDefBool("dash", @"Create a WebM file conforming to WebM DASH specification", false, @"False", AvOptionFlags.Encoding),
            new OptionDefInt("dash_track_number", @"Track number for the DASH stream", 1, AvOptionFlags.Encoding, 1, int.MaxValue),
            new OptionDefBool("live", @"Write files assuming it is a live stream.", false, @"False", AvOptionFlags.Encoding),
            new OptionDefBool("allow_raw_vfw", @"allow RAW VFW mode", false, @"False", AvOptionFlags.Encoding),
            new OptionDefBool("flipped_raw_rgb", @"Raw RGB bitmaps in VFW mode are stored bottom-up", false, @"False", AvOptionFlags.Encoding),
            new OptionDefBool("write_crc32", @"write a CRC32 element inside every Level 1 element", true, @"True", AvOptionFlags.Encoding),
            new OptionDefEnum("default_mode", @"Controls how a track's FlagDefault is inferred", 2, AvOptionFlags.Encoding, 0, 2, null, new EnumValueCollection
            {
                {0, "infer", @"For each track type, mark each track of disposition default as default; if none exists, mark the first track as default.", AvOptionFlags.Encoding},
                {1, "infer_no_subs", @"For each track type, mark each track of disposition default as default; for audio and video: if none exists, mark the first track as default.", AvOptionFlags.Encoding},
                {2, "passthrough", @"Use the disposition flag as-is", AvOptionFlags.Encoding}
            })
        };

        /// <summary>
        /// DefaultValue repeats the definition's default of 0 as a separate literal, so the two
        /// must be changed together.
        /// </summary>
        [Description(@"Reserve a given amount of space (in bytes) at the beginning of the file for the index (cues)."), DefaultValue(0)]
        public int? reserve_index_space
        {
            get => Options.Int["reserve_index_space"];
            set => Options.Int["reserve_index_space"] = value;
        }

        [Description(@"Move Cues (the index) to the front by shifting data if necessary"), DefaultValue(false)]
        public bool? cues_to_front
        {
            get => Options.Bool["cues_to_front"];
            set => Options.Bool["cues_to_front"] = value;
        }

        [Description(@"Store at most the provided amount of bytes in a cluster."), DefaultValue(-1)]
        public int? cluster_size_limit
        {
            get => Options.Int["cluster_size_limit"];
            set => Options.Int["cluster_size_limit"] = value;
        }

        [Description(@"Store at most the provided number of milliseconds in a cluster."), DefaultValue(-1)]
        public long? cluster_time_limit
        {
            get => Options.Int64["cluster_time_limit"];
            set => Options.Int64["cluster_time_limit"] = value;
        }

        [Description(@"Create a WebM file conforming to WebM DASH specification"), DefaultValue(false)]
        public bool? dash
        {
            get => Options.Bool["dash"];
            set => Options.Bool["dash"] = value;
        }

        [Description(@"Track number for the DASH stream"), DefaultValue(1)]
        public int? dash_track_number
        {
            get => Options.Int["dash_track_number"];
            set => Options.Int["dash_track_number"] = value;
        }

        [Description(@"Write files assuming it is a live stream."), DefaultValue(false)]
        public bool? live
        {
            get => Options.Bool["live"];
            set => Options.Bool["live"] = value;
        }

        [Description(@"Allow RAW VFW mode"), DefaultValue(false)]
        public bool? allow_raw_vfw
        {
            get => Options.Bool["allow_raw_vfw"];
            set => Options.Bool["allow_raw_vfw"] = value;
        }

        [Description(@"Raw RGB bitmaps in VFW mode are stored bottom-up"), DefaultValue(false)]
        public bool? flipped_raw_rgb
        {
            get => Options.Bool["flipped_raw_rgb"];
            set => Options.Bool["flipped_raw_rgb"] = value;
        }

        [Description(@"Write a CRC32 element inside every Level 1 element"), DefaultValue(true)]
        public bool? write_crc32
        {
            get => Options.Bool["write_crc32"];
            set => Options.Bool["write_crc32"] = value;
        }

        [Description(@"Controls how a track's FlagDefault is inferred"), DefaultValue(2)]
        public default_modeEnum? default_mode
        {
            // The stored int is cast to the enum, whose members get implicit values 0, 1 and 2 in
            // declaration order, so 2 reads back as passthrough. An int outside 0 to 2 still
            // casts, but not to a named member.
            get => (default_modeEnum?) Options.Int["default_mode"];
            // Writes the enum's underlying int, so infer is stored as 0 and infer_no_subs as 1.
            set => Options.Int["default_mode"] = (int?) value;
        }
        /// <summary>
        /// Member order must match the numbers in the EnumValueCollection above because the values
        /// are implicit, and inserting a member would shift every later value.
        /// </summary>
        public enum default_modeEnum
        {
            [Description(@"For each track type, mark each track of disposition default as default; if none exists, mark the first track as default.")]
            infer,
            [Description(@"For each track type, mark each track of disposition default as default; for audio and video: if none exists, mark the first track as default.")]
            infer_no_subs,
            [Description(@"Use the disposition flag as-is")]
            passthrough

        }
    }
}

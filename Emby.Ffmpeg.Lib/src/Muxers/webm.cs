/*
 * Describes the WebM muxer with a fixed key, extension, MIME type and three codec values, plus one
 * typed property for each of its eleven options. The constructor hands these constants and the
 * static OptionDefinitions collection to MuxerBase, so every instance shares one set of
 * definitions. Each property reads and writes the inherited Options store under the same key
 * string as its definition, picking the Int, Int64 or Bool store to match the definition's type.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// WebM.
    /// 
    /// FFmpeg Source: https://github.com/FFmpeg/FFmpeg/blob/release/4.1/libavformat/webmenc.c
    /// </summary>
    [Serializable]
    // ReSharper disable once InconsistentNaming
    public sealed class webm : MuxerBase
    {
        /// <summary>
        /// Every option definition and enum value below uses this one flag, so changing it changes
        /// all eleven options at once.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "webm";
        private const string ConstDescription = "WebM";
        /// <summary>
        /// Reuses ConstKey, so the single extension has the same text as the muxer key; the array
        /// is static and shared by every instance.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { ConstKey };
        private const string ConstMimeType = @"video/webm";
        /// <summary>
        /// All three codec values are set here and handed to the base constructor, while the chunk
        /// and manifest muxers pass null for each.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.vp8;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.vorbis;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = SubtitleMediaTypes.webvtt;

        /// <summary>
        /// Passes the static constants and OptionDefinitions to MuxerBase; nothing is stored in
        /// this class itself.
        /// </summary>
        public webm()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// Mirrors the values allowed for default_mode; the numbers 0 to 2 are what the option
        /// stores, so renumbering a member changes the value written.
        /// </summary>
        public enum default_modeEnum
        {
            [Description("For each track type, mark each track of disposition default as default; if none exists, mark the first track as default.")]
            infer = 0,

            [Description("For each track type, mark each track of disposition default as default; for audio and video: if none exists, mark the first track as default.")]
            infer_no_subs = 1,

            [Description("Use the disposition flag as-is")]
            passthrough = 2,
        }

        /// <summary>
        /// Built once when the type is initialized and shared by every instance. Numeric entries
        /// give name, description, default, flags, then minimum and maximum; bool entries give the
        /// default twice, as a bool and as its string form, and the two must agree.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("reserve_index_space", "Reserve a given amount of space (in bytes) at the beginning of the file for the index (cues).", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefBool("cues_to_front", "Move Cues (the index) to the front by shifting data if necessary", false, bool.FalseString, ConstFlags1),
            new OptionDefInt("cluster_size_limit", "Store at most the provided amount of bytes in a cluster.", -1, ConstFlags1, -1, int.MaxValue),
            new OptionDefInt64("cluster_time_limit", "Store at most the provided number of milliseconds in a cluster.", -1, ConstFlags1, -1, long.MaxValue),
            new OptionDefBool("dash", "Create a WebM file conforming to WebM DASH specification", false, bool.FalseString, ConstFlags1),
            new OptionDefInt("dash_track_number", "Track number for the DASH stream", 1, ConstFlags1, 1, int.MaxValue),
            new OptionDefBool("live", "Write files assuming it is a live stream.", false, bool.FalseString, ConstFlags1),
            new OptionDefBool("allow_raw_vfw", "allow RAW VFW mode", false, bool.FalseString, ConstFlags1),
            new OptionDefBool("flipped_raw_rgb", "Raw RGB bitmaps in VFW mode are stored bottom-up", false, bool.FalseString, ConstFlags1),
            new OptionDefBool("write_crc32", "write a CRC32 element inside every Level 1 element", true, bool.TrueString, ConstFlags1),
            new OptionDefEnum("default_mode", "Controls how a track's FlagDefault is inferred", 2, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                {(int)default_modeEnum.infer, "infer", "For each track type, mark each track of disposition default as default; if none exists, mark the first track as default.", ConstFlags1},
                {(int)default_modeEnum.infer_no_subs, "infer_no_subs", "For each track type, mark each track of disposition default as default; for audio and video: if none exists, mark the first track as default.", ConstFlags1},
                {(int)default_modeEnum.passthrough, "passthrough", "Use the disposition flag as-is", ConstFlags1},
            }),
        };

        /// <summary>
        /// The property and its definition share one key string; renaming either alone separates
        /// the property from its definition.
        /// </summary>
        [Description("Reserve a given amount of space (in bytes) at the beginning of the file for the index (cues).")]
        [DefaultValue(0)]
        public int? reserve_index_space
        {
            get => Options.Int["reserve_index_space"];
            set => Options.Int["reserve_index_space"] = value;
        }

        [Description("Move Cues (the index) to the front by shifting data if necessary")]
        [DefaultValue(false)]
        public bool? cues_to_front
        {
            get => Options.Bool["cues_to_front"];
            set => Options.Bool["cues_to_front"] = value;
        }

        /// <summary>
        /// The default -1 is also the lowest value the definition allows; above that, any byte
        /// count up to int.MaxValue is in range.
        /// </summary>
        [Description("Store at most the provided amount of bytes in a cluster.")]
        [DefaultValue(-1)]
        public int? cluster_size_limit
        {
            get => Options.Int["cluster_size_limit"];
            set => Options.Int["cluster_size_limit"] = value;
        }

        /// <summary>
        /// Like the size limit, -1 is both default and minimum, but this option is 64-bit, so its
        /// range reaches long.MaxValue milliseconds.
        /// </summary>
        [Description("Store at most the provided number of milliseconds in a cluster.")]
        [DefaultValue(-1)]
        public long? cluster_time_limit
        {
            // Uses the Int64 store to match the OptionDefInt64 definition.
            get => Options.Int64["cluster_time_limit"];
            set => Options.Int64["cluster_time_limit"] = value;
        }

        [Description("Create a WebM file conforming to WebM DASH specification")]
        [DefaultValue(false)]
        public bool? dash
        {
            get => Options.Bool["dash"];
            set => Options.Bool["dash"] = value;
        }

        /// <summary>
        /// Both default and minimum are 1, so 0 and negative track numbers are outside the range.
        /// </summary>
        [Description("Track number for the DASH stream")]
        [DefaultValue(1)]
        public int? dash_track_number
        {
            get => Options.Int["dash_track_number"];
            set => Options.Int["dash_track_number"] = value;
        }

        [Description("Write files assuming it is a live stream.")]
        [DefaultValue(false)]
        public bool? live
        {
            get => Options.Bool["live"];
            set => Options.Bool["live"] = value;
        }

        [Description("Allow RAW VFW mode")]
        [DefaultValue(false)]
        public bool? allow_raw_vfw
        {
            get => Options.Bool["allow_raw_vfw"];
            set => Options.Bool["allow_raw_vfw"] = value;
        }

        [Description("Raw RGB bitmaps in VFW mode are stored bottom-up")]
        [DefaultValue(false)]
        public bool? flipped_raw_rgb
        {
            get => Options.Bool["flipped_raw_rgb"];
            set => Options.Bool["flipped_raw_rgb"] = value;
        }

        /// <summary>
        /// The only bool option here whose default is true, given as true and bool.TrueString in
        /// its definition.
        /// </summary>
        [Description("Write a CRC32 element inside every Level 1 element")]
        [DefaultValue(true)]
        public bool? write_crc32
        {
            get => Options.Bool["write_crc32"];
            set => Options.Bool["write_crc32"] = value;
        }

        /// <summary>
        /// The default 2 is passthrough in default_modeEnum.
        /// </summary>
        [Description("Controls how a track's FlagDefault is inferred")]
        [DefaultValue(2)]
        public default_modeEnum? default_mode
        {
            // The stored int is cast to the enum, so 0, 1 and 2 become infer, infer_no_subs and
            // passthrough and null stays null; the cast itself does no range check.
            get => (default_modeEnum?) Options.Int["default_mode"];
            // Converts back to the stored int, with null kept as null.
            set => Options.Int["default_mode"] = (int?) value;
        }
    }
}

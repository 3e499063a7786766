#pragma warning disable 109

using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.Muxers
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Common;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Interfaces;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Typed view over the segment muxer's options. OptionDefinitions is the single table of names,
    /// kinds, defaults and ranges, and each property reads and writes the same named entry in
    /// Options. The base receives the key "segment", an empty extension list, and null for the MIME
    /// type and all three codecs.
    /// </summary>
    [Serializable]
    public sealed class segment : MuxerBase
    {
        /// <inheritdoc />
        public segment() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        ///     Gets option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
          .Add(new OptionDefString(nameof(reference_stream), "set reference stream", default, AvOptionFlags.Encoding))
          .Add(new OptionDefString(nameof(segment_format), "set container format used for the segments", default, AvOptionFlags.Encoding))
          .Add(new OptionDefString(nameof(segment_format_options), "set list of options for the container format used for the segments", default, AvOptionFlags.Encoding))
          .Add(new OptionDefFilePath(nameof(segment_list), "set the segment list filename", default, AvOptionFlags.Encoding))
          .Add(new OptionDefFilePath(nameof(segment_header_filename), "write a single file containing the header", default, AvOptionFlags.Encoding))
          .Add(new OptionDefFlags(nameof(segment_list_flags), "set flags affecting segment list generation", default, AvOptionFlags.Encoding, new FlagValueCollection
               {
                   {"cache", "allow list caching", AvOptionFlags.Encoding},
                   {"live", "enable live-friendly list generation (useful for HLS)", AvOptionFlags.Encoding}
               }))
          .Add(new OptionDefInt(nameof(segment_list_size), "set the maximum number of playlist entries", 0, AvOptionFlags.Encoding, 0, int.MaxValue))
          .Add(new OptionDefEnum(nameof(segment_list_type), "set the segment list type", -1, AvOptionFlags.Encoding, -1, 4, null, new EnumValueCollection
               {
                   {0, "flat", "flat format", AvOptionFlags.Encoding},
                   {1, "csv", "csv format", AvOptionFlags.Encoding},
                   {3, "ext", "extended format", AvOptionFlags.Encoding},
                   {4, "ffconcat", "ffconcat format", AvOptionFlags.Encoding},
                   {2, "m3u8", "M3U8 format", AvOptionFlags.Encoding},
                   {2, "hls", "Apple HTTP Live Streaming compatible", AvOptionFlags.Encoding}
               }))
          .Add(new OptionDefBool(nameof(segment_atclocktime), "set segment to be cut at clocktime", false, "False", AvOptionFlags.Encoding))
          .Add(new OptionDefDuration(nameof(segment_clocktime_offset), "set segment clocktime offset", 0, AvOptionFlags.Encoding))
          .Add(new OptionDefDuration(nameof(segment_clocktime_wrap_duration), "set segment clocktime wrapping duration", default(TimeSpan?), AvOptionFlags.Encoding))
          .Add(new OptionDefDuration(nameof(segment_time), "set segment duration", 2, AvOptionFlags.Encoding))
          .Add(new OptionDefDuration(nameof(segment_time_delta), "set approximation value used for the segment times", 0, AvOptionFlags.Encoding))
          .Add(new OptionDefString(nameof(segment_times), "set segment split time points", default, AvOptionFlags.Encoding))
          .Add(new OptionDefString(nameof(segment_frames), "set segment split frame numbers", default, AvOptionFlags.Encoding))
          .Add(new OptionDefInt(nameof(segment_wrap), "set number after which the index wraps", 0, AvOptionFlags.Encoding, 0, int.MaxValue))
          .Add(new OptionDefString(nameof(segment_list_entry_prefix), "set base url prefix for segments", default, AvOptionFlags.Encoding))
          .Add(new OptionDefInt(nameof(segment_start_number), "set the sequence number of the first segment", 0, AvOptionFlags.Encoding, 0, int.MaxValue))
          .Add(new OptionDefInt(nameof(segment_wrap_number), "set the number of wrap before the first segment", 0, AvOptionFlags.Encoding, 0, int.MaxValue))
          .Add(new OptionDefBool(nameof(strftime), "set filename expansion with strftime at segment creation", false, "False", AvOptionFlags.Encoding))
          .Add(new OptionDefBool(nameof(increment_tc), "increment timecode between each segment", false, "False", AvOptionFlags.Encoding))
          .Add(new OptionDefBool(nameof(break_non_keyframes), "allow breaking segments on non-keyframes", false, "False", AvOptionFlags.Encoding))
          .Add(new OptionDefBool(nameof(individual_header_trailer), "write header/trailer to each segment", true, "True", AvOptionFlags.Encoding))
          .Add(new OptionDefBool(nameof(write_header_trailer), "write a header to the first segment and a trailer to the last one", true, "True", AvOptionFlags.Encoding))
          .Add(new OptionDefBool(nameof(reset_timestamps), "reset timestamps at the beginning of each segment", false, "False", AvOptionFlags.Encoding))
          .Add(new OptionDefDuration(nameof(initial_offset), "set initial timestamp offset", 0, AvOptionFlags.Encoding))
          .Add(new OptionDefBool(nameof(write_empty_segments), "allow writing empty 'filler' segments", false, "False", AvOptionFlags.Encoding))
          .Add(new OptionDefBool(nameof(segment_write_temp), "write segments as temp files and rename on completion", false, "False", AvOptionFlags.Encoding))
          .Add(new OptionDefInt(nameof(segment_limit), "stop output once the specified number of segments has been written", 0, AvOptionFlags.Encoding, 0, int.MaxValue))
          .Add(new OptionDefDuration(nameof(drop_partial_offset), "relative time offset until which partial end segments will be dropped", default(TimeSpan?), AvOptionFlags.Encoding))
          .Add(new OptionDefDuration(nameof(min_frame_time), "drop any frames earlier", 0, AvOptionFlags.Encoding))
            ;

        /// <summary>
        ///     Gets or sets a value set reference_stream.
        /// </summary>
        [Description("Set reference stream")]
        [DefaultValue(null)]
        public string reference_stream
        {
            // Every accessor keys the store with nameof(this.X), and OptionDefinitions registers
            // the option with nameof(X). Both therefore follow a rename together, so renaming a
            // property also renames the option itself.
            get => this.Options.String[nameof(this.reference_stream)];
            set => this.Options.String[nameof(this.reference_stream)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set container format used for the segments.
        /// </summary>
        [Description("Set container format used for the segments")]
        public string segment_format
        {
            // This option has no default and no DefaultValue attribute. reference_stream is the
            // only string option marked DefaultValue(null).
            get => this.Options.String[nameof(this.segment_format)];
            set => this.Options.String[nameof(this.segment_format)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set list of options for the container format used for the segments.
        /// </summary>
        [Description("Set list of options for the container format used for the segments")]
        public string segment_format_options
        {
            get => this.Options.String[nameof(this.segment_format_options)];
            set => this.Options.String[nameof(this.segment_format_options)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set the segment list filename.
        /// </summary>
        [Description("Set the segment list filename")]
        public string segment_list
        {
            // segment_list is defined with OptionDefFilePath, so it uses the FilePath store rather
            // than String. Throughout this class, each accessor uses the store that matches its
            // definition's kind, and a new option should follow the same rule.
            get => this.Options.FilePath[nameof(this.segment_list)];
            set => this.Options.FilePath[nameof(this.segment_list)] = value;
        }

        /// <summary>
        ///     Gets or sets a value write a single file containing the header.
        /// </summary>
        [Description("Write a single file containing the header")]
        public string segment_header_filename
        {
            // This is also a OptionDefFilePath option and goes through the FilePath store, like
            // segment_list.
            get => this.Options.FilePath[nameof(this.segment_header_filename)];
            set => this.Options.FilePath[nameof(this.segment_header_filename)] = value;
        }

        /// <summary>
        ///     Set flags affecting segment list generation
        /// </summary>
        [Flags]
        public enum segment_list_flagsEnum
        {
            /// <summary>
            ///     No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            ///     Allow list caching
            /// </summary>
            [Description("Allow list caching")]
            cache = 1,

            /// <summary>
            ///     Enable live-friendly list generation (useful for HLS)
            /// </summary>
            [Description("Enable live-friendly list generation (useful for HLS)")]
            live = 2
        }

        /// <summary>
        ///     Gets or sets a value set flags affecting segment list generation.
        /// </summary>
        [Description("Set flags affecting segment list generation")]
        [DefaultValue(null)]
        public segment_list_flagsEnum? segment_list_flags
        {
            // Flags are kept as text in the Flags store and parsed into segment_list_flagsEnum on
            // read. The member names cache and live match the flag names registered in
            // OptionDefinitions. A new flag needs the same name in both places and the next power
            // of two here.
            get => this.Options.Flags[nameof(this.segment_list_flags)].ParseAsFlags<segment_list_flagsEnum>();
            // none (0) is a distinct value from null, and this property's DefaultValue is null
            // rather than none.
            set => this.Options.Flags[nameof(this.segment_list_flags)] = value.ToFlagsString();
        }

        /// <summary>
        ///     Gets or sets a value set the maximum number of playlist entries.
        /// </summary>
        [Description("Set the maximum number of playlist entries")]
        [DefaultValue(0)]
        public int? segment_list_size
        {
            // The definition allows 0 to int.MaxValue with a default of 0, so negative values fall
            // outside it. The same range and default apply to segment_wrap, segment_start_number,
            // segment_wrap_number and segment_limit.
            get => this.Options.Int[nameof(this.segment_list_size)];
            // A null value is passed to the Int store unchanged. The 0 to int.MaxValue range lives
            // in the definition, and this setter does not check it.
            set => this.Options.Int[nameof(this.segment_list_size)] = value;
        }

        /// <summary>
        ///     Set the segment list type
        /// </summary>
        public enum segment_list_typeEnum
        {
            /// <summary>
            ///     Flat format
            /// </summary>
            [Description("Flat format")]
            flat = 0,

            /// <summary>
            ///     Csv format
            /// </summary>
            [Description("Csv format")]
            csv = 1,

            /// <summary>
            ///     Extended format
            /// </summary>
            [Description("Extended format")]
            ext = 3,

            /// <summary>
            ///     Ffconcat format
            /// </summary>
            [Description("Ffconcat format")]
            ffconcat = 4,

            /// <summary>
            ///     M3U8 format
            /// </summary>
            [Description("M3U8 format")]
            m3u8 = 2,

            /// <summary>
            ///     Hls
            /// </summary>
            [Description("Apple HTTP Live Streaming compatible")]
            hls = 2
        }

        /// <summary>
        ///     Gets or sets a value set the segment list type.
        /// </summary>
        [Description("Set the segment list type")]
        [DefaultValue(-1)]
        public segment_list_typeEnum? segment_list_type
        {
            // If the store yields the definition's default of -1, the cast gives an unnamed enum
            // value rather than null, because -1 is inside the allowed range of -1 to 4 but has no
            // member here. Compare against -1 or check Enum.IsDefined before switching on the
            // result.
            get => (segment_list_typeEnum?) this.Options.Int[nameof(this.segment_list_type)];
            // m3u8 and hls both map to 2, so writing either one stores 2, and reading it back
            // cannot tell them apart. ToString on the result may print either name. The numbers in
            // segment_list_typeEnum must match the EnumValueCollection in OptionDefinitions.
            set => this.Options.Int[nameof(this.segment_list_type)] = (int?) value;
        }

        /// <summary>
        ///     Gets or sets a value set segment to be cut at clocktime.
        /// </summary>
        [Description("Set segment to be cut at clocktime")]
        [DefaultValue(false)]
        public bool? segment_atclocktime
        {
            // The definition gives the default both as false and as the text "False". Keep those
            // two and DefaultValue(false) in agreement, and do the same for every boolean option
            // here.
            get => this.Options.Bool[nameof(this.segment_atclocktime)];
            set => this.Options.Bool[nameof(this.segment_atclocktime)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set segment clocktime offset.
        /// </summary>
        [Description("Set segment clocktime offset")]
        [DefaultValue(0)]
        public TimeSpan? segment_clocktime_offset
        {
            get => this.Options.Duration[nameof(this.segment_clocktime_offset)];
            set => this.Options.Duration[nameof(this.segment_clocktime_offset)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set segment clocktime wrapping duration.
        /// </summary>
        [Description("Set segment clocktime wrapping duration")]
        public TimeSpan? segment_clocktime_wrap_duration
        {
            // This option and drop_partial_offset are defined with default(TimeSpan?). Unlike the
            // other durations, they have no default and carry no DefaultValue attribute.
            get => this.Options.Duration[nameof(this.segment_clocktime_wrap_duration)];
            set => this.Options.Duration[nameof(this.segment_clocktime_wrap_duration)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set segment duration.
        /// </summary>
        [Description("Set segment duration")]
        [DefaultValue(2)]
        public TimeSpan? segment_time
        {
            // DefaultValue(2) is a plain int on a TimeSpan? property and only mirrors the 2 passed
            // to OptionDefDuration, so change both together. The unit of that number comes from
            // OptionDefDuration, not from this attribute.
            get => this.Options.Duration[nameof(this.segment_time)];
            set => this.Options.Duration[nameof(this.segment_time)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set approximation value used for the segment times.
        /// </summary>
        [Description("Set approximation value used for the segment times")]
        [DefaultValue(0)]
        public TimeSpan? segment_time_delta
        {
            // The default is 0, as it is for segment_clocktime_offset, initial_offset and
            // min_frame_time. segment_time is the only duration with a non-zero default.
            get => this.Options.Duration[nameof(this.segment_time_delta)];
            set => this.Options.Duration[nameof(this.segment_time_delta)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set segment split time points.
        /// </summary>
        [Description("Set segment split time points")]
        public string segment_times
        {
            // The split points pass through as one string, and neither accessor parses or checks
            // its contents. segment_frames works the same way.
            get => this.Options.String[nameof(this.segment_times)];
            set => this.Options.String[nameof(this.segment_times)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set segment split frame numbers.
        /// </summary>
        [Description("Set segment split frame numbers")]
        public string segment_frames
        {
            get => this.Options.String[nameof(this.segment_frames)];
            set => this.Options.String[nameof(this.segment_frames)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set number after which the index wraps.
        /// </summary>
        [Description("Set number after which the index wraps")]
        [DefaultValue(0)]
        public int? segment_wrap
        {
            get => this.Options.Int[nameof(this.segment_wrap)];
            set => this.Options.Int[nameof(this.segment_wrap)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set base url prefix for segments.
        /// </summary>
        [Description("Set base url prefix for segments")]
        public string segment_list_entry_prefix
        {
            get => this.Options.String[nameof(this.segment_list_entry_prefix)];
            set => this.Options.String[nameof(this.segment_list_entry_prefix)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set the sequence number of the first segment.
        /// </summary>
        [Description("Set the sequence number of the first segment")]
        [DefaultValue(0)]
        public int? segment_start_number
        {
            get => this.Options.Int[nameof(this.segment_start_number)];
            set => this.Options.Int[nameof(this.segment_start_number)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set the number of wrap before the first segment.
        /// </summary>
        [Description("Set the number of wrap before the first segment")]
        [DefaultValue(0)]
        public int? segment_wrap_number
        {
            get => this.Options.Int[nameof(this.segment_wrap_number)];
            set => this.Options.Int[nameof(this.segment_wrap_number)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set filename expansion with strftime at segment creation.
        /// </summary>
        [Description("Set filename expansion with strftime at segment creation")]
        [DefaultValue(false)]
        public bool? strftime
        {
            get => this.Options.Bool[nameof(this.strftime)];
            set => this.Options.Bool[nameof(this.strftime)] = value;
        }

        /// <summary>
        ///     Gets or sets a value increment timecode between each segment.
        /// </summary>
        [Description("Increment timecode between each segment")]
        [DefaultValue(false)]
        public bool? increment_tc
        {
            get => this.Options.Bool[nameof(this.increment_tc)];
            set => this.Options.Bool[nameof(this.increment_tc)] = value;
        }

        /// <summary>
        ///     Gets or sets a value allow breaking segments on non-keyframes.
        /// </summary>
        [Description("Allow breaking segments on non-keyframes")]
        [DefaultValue(false)]
        public bool? break_non_keyframes
        {
            get => this.Options.Bool[nameof(this.break_non_keyframes)];
            set => this.Options.Bool[nameof(this.break_non_keyframes)] = value;
        }

        /// <summary>
        ///     Gets or sets a value write header/trailer to each segment.
        /// </summary>
        [Description("Write header/trailer to each segment")]
        [DefaultValue(true)]
        public bool? individual_header_trailer
        {
            // This option defaults to true in both the definition and the attribute, as
            // write_header_trailer does. All other boolean options in this class default to false.
            get => this.Options.Bool[nameof(this.individual_header_trailer)];
            set => this.Options.Bool[nameof(this.individual_header_trailer)] = value;
        }

        /// <summary>
        ///     Gets or sets a value write a header to the first segment and a trailer to the last one.
        /// </summary>
        [Description("Write a header to the first segment and a trailer to the last one")]
        [DefaultValue(true)]
        public bool? write_header_trailer
        {
            get => this.Options.Bool[nameof(this.write_header_trailer)];
            set => this.Options.Bool[nameof(this.write_header_trailer)] = value;
        }

        /// <summary>
        ///     Gets or sets a value reset timestamps at the beginning of each segment.
        /// </summary>
        [Description("Reset timestamps at the beginning of each segment")]
        [DefaultValue(false)]
        public bool? reset_timestamps
        {
            get => this.Options.Bool[nameof(this.reset_timestamps)];
            set => this.Options.Bool[nameof(this.reset_timestamps)] = value;
        }

        /// <summary>
        ///     Gets or sets a value set initial timestamp offset.
        /// </summary>
        [Description("Set initial timestamp offset")]
        [DefaultValue(0)]
        public TimeSpan? initial_offset
        {
            get => this.Options.Duration[nameof(this.initial_offset)];
            set => this.Options.Duration[nameof(this.initial_offset)] = value;
        }

        /// <summary>
        ///     Gets or sets a value allow writing empty 'filler' segments.
        /// </summary>
        [Description("Allow writing empty 'filler' segments")]
        [DefaultValue(false)]
        public bool? write_empty_segments
        {
            get => this.Options.Bool[nameof(this.write_empty_segments)];
            set => this.Options.Bool[nameof(this.write_empty_segments)] = value;
        }

        /// <summary>
        ///     Gets or sets a value write segments as temp files and rename on completion.
        /// </summary>
        [Description("Write segments as temp files and rename on completion")]
        [DefaultValue(false)]
        public bool? segment_write_temp
        {
            get => this.Options.Bool[nameof(this.segment_write_temp)];
            set => this.Options.Bool[nameof(this.segment_write_temp)] = value;
        }

        /// <summary>
        ///     Gets or sets a value stop output once the specified number of segments has been written.
        /// </summary>
        [Description("Stop output once the specified number of segments has been written")]
        [DefaultValue(0)]
        public int? segment_limit
        {
            get => this.Options.Int[nameof(this.segment_limit)];
            set => this.Options.Int[nameof(this.segment_limit)] = value;
        }

        /// <summary>
        ///     Gets or sets a value relative time offset until which partial end segments will be dropped.
        /// </summary>
        [Description("Relative time offset until which partial end segments will be dropped")]
        public TimeSpan? drop_partial_offset
        {
            // This option has no default and no DefaultValue attribute, the same as
            // segment_clocktime_wrap_duration.
            get => this.Options.Duration[nameof(this.drop_partial_offset)];
            set => this.Options.Duration[nameof(this.drop_partial_offset)] = value;
        }

        /// <summary>
        ///     Gets or sets a value drop any frames earlier.
        /// </summary>
        [Description("Drop any frames earlier")]
        [DefaultValue(0)]
        public TimeSpan? min_frame_time
        {
            get => this.Options.Duration[nameof(this.min_frame_time)];
            set => this.Options.Duration[nameof(this.min_frame_time)] = value;
        }

        /// <summary>
        ///     The konst flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        ///     The konst key
        /// </summary>
        private const string ConstKey = "segment";

        /// <summary>
        ///     The konst description
        /// </summary>
        private const string ConstDescription = "segment";

        /// <summary>
        ///     The konst extensions
        /// </summary>
        private static readonly string[] ConstExtensions = { };

        /// <summary>
        ///     The konst mime type
        /// </summary>
        private const string ConstMimeType = null;

        /// <summary>
        ///     The konst video codec
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = null;

        /// <summary>
        ///     The konst audio codec
        /// </summary>
        private static readonly AudioMediaTypes? ConstAudioCodec = null;

        /// <summary>
        ///     The konst subtitle codec
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;
    }
}

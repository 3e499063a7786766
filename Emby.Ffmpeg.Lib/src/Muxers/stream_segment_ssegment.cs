using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// <para>The stream segmenter.</para>
    /// <para>This muxer creates segments from the stream to be used with HLS-like streaming
    /// systems.</para>
    /// </summary>
    [Serializable]
    public sealed class stream_segment_ssegment : MuxerBase
    {
        // ReSharper disable InconsistentNaming
        [Flags]
        public enum segment_list_flagsEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            // ReSharper disable once InconsistentNaming
            none = 0,

            /// <summary>
            /// Bit 0, value 1. Combined with live as cache | live, the value is 3.
            /// </summary>
            [Description("Allow list caching")]
            cache = 1,

            /// <summary>
            /// Bit 1, value 2. It can be set together with cache.
            /// </summary>
            [Description("Enable live-friendly list generation (useful for HLS)")]
            live = 1 << 1,
        }

        /// <summary>
        /// M3u8 and Hls share the value 2, and the members are not declared in numeric order. The
        /// values are flat 0, csv 1, M3u8/Hls 2, Ext 3 and ffconcat 4. A stored 2 reads back as one
        /// enum value equal to both names. C# does not specify which name ToString returns for a
        /// shared value, so compare by value, not by name.
        /// </summary>
        public enum segment_list_typeEnum
        {
            /// <summary>
            /// Flat format
            /// </summary>
            [Description("Flat format")]
            flat = 0,

            /// <summary>
            /// Csv format
            /// </summary>
            [Description("Csv format")]
            csv = 1,

            /// <summary>
            /// Extended format
            /// </summary>
            [Description("Extended format")]
            Ext = 3,

            /// <summary>
            /// Ffconcat format
            /// </summary>
            [Description("Ffconcat format")]
            ffconcat = 4,

            /// <summary>
            /// M3U8 format
            /// </summary>
            [Description("M3U8 format")]
            M3u8 = 2,

            /// <summary>
            /// Apple HTTP Live Streaming compatible
            /// </summary>
            [Description("Apple HTTP Live Streaming compatible")]
            Hls = 2,
        }
        // ReSharper restore InconsistentNaming

        #region Constants

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        /// <summary>
        /// One key carries both names of the muxer, separated by a comma.
        /// </summary>
        private const string ConstKey = "stream_segment,ssegment";
        private const string ConstDescription = "streaming segment muxer";

        /// <summary>
        /// This is an empty array rather than null, so no file extension is tied to this muxer.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[0];

        /// <summary>
        /// No MIME type is declared for this muxer.
        /// </summary>
        private const string ConstMimeType = null;

        /// <summary>
        /// The null codec defaults mean the muxer names no default video, audio or subtitle codec.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = null;

        private static readonly AudioMediaTypes? ConstAudioCodec = null;

        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        #endregion

        /// <summary>
        /// ctor
        /// </summary>
        public stream_segment_ssegment()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec,
                OptionDefinitions)
        {
        }

        /// <summary>
        /// This collection is shared by every instance and is handed to the base constructor.
        /// Static initializers run before the first constructor call, so it is already filled
        /// there. Each name here is also the literal key the properties below use to index Options,
        /// so renaming an entry means renaming that string in its property as well. The limits
        /// given here are the only range information these options carry, for example 0 to
        /// int.MaxValue for the counters and -1 to 4 for segment_list_type.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("reference_stream",
                "set reference stream",
                null, ConstFlags1),
            new OptionDefString("segment_format",
                "set container format used for the segments",
                null, ConstFlags1),
            new OptionDefString("segment_format_options",
                "set list of options for the container format used for the segments",
                null, ConstFlags1),
            new OptionDefFilePath("segment_list",
                "set the segment list filename",
                null, ConstFlags1),
            new OptionDefFilePath("segment_header_filename",
                "write a single file containing the header",
                null, ConstFlags1),
            new OptionDefFlags("segment_list_flags",
                "set flags affecting segment list generation",
                null, ConstFlags1, new FlagValueCollection
                {
                    {"cache", "allow list caching", ConstFlags1},
                    {"live", "enable live-friendly list generation (useful for HLS)", ConstFlags1},
                }),
            new OptionDefInt("segment_list_size",
                "set the maximum number of playlist entries",
                0, ConstFlags1, 0, int.MaxValue),
            new OptionDefEnum("segment_list_type",
                "set the segment list type",
                -1, ConstFlags1, -1, (int)segment_list_typeEnum.ffconcat, null, new EnumValueCollection
                {
                    {(int)segment_list_typeEnum.flat, "flat", "flat format",               ConstFlags1 },
                    {(int)segment_list_typeEnum.csv,  "csv",  "csv format",                ConstFlags1 },
                    {(int)segment_list_typeEnum.Ext,  "ext",  "extended format",           ConstFlags1 },
                    {(int)segment_list_typeEnum.ffconcat,  "ffconcat",  "ffconcat format", ConstFlags1 },
                    {(int)segment_list_typeEnum.M3u8, "m3u8", "M3U8 format",               ConstFlags1 },
                    {(int)segment_list_typeEnum.Hls,  "hls",  "Apple HTTP Live Streaming compatible", ConstFlags1 },
                }),
            new OptionDefBool("segment_atclocktime",
                "set segment to be cut at clocktime",
                false, "False", ConstFlags1),
            new OptionDefDuration("segment_clocktime_offset",
                "set segment clocktime offset",
                0d, ConstFlags1, null, null),
            new OptionDefDuration("segment_clocktime_wrap_duration",
                "set segment clocktime wrapping duration",
                (TimeSpan?)null, ConstFlags1, null, null),
            new OptionDefDuration("segment_time",
                "set segment duration",
                2d, ConstFlags1, null, null),
            new OptionDefDuration("segment_time_delta",
                "set approximation value used for the segment times",
                0d, ConstFlags1, null, null),
            new OptionDefString("segment_times",
                "set segment split time points",
                null, ConstFlags1),
            new OptionDefString("segment_frames",
                "set segment split frame numbers",
                null, ConstFlags1),
            new OptionDefInt("segment_wrap",
                "set number after which the index wraps",
                0, ConstFlags1, 0, int.MaxValue),
            new OptionDefString("segment_list_entry_prefix",
                "set base url prefix for segments",
                null, ConstFlags1),
            new OptionDefInt("segment_start_number",
                "set the sequence number of the first segment",
                0, ConstFlags1, 0, int.MaxValue),
            new OptionDefInt("segment_wrap_number",
                "set the number of wrap before the first segment",
                0, ConstFlags1, 0, int.MaxValue),
            new OptionDefBool("strftime",
                "set filename expansion with strftime at segment creation",
                false, "False", ConstFlags1),
            new OptionDefBool("increment_tc",
                "increment timecode between each segment",
                false, "False", ConstFlags1),
            new OptionDefBool("break_non_keyframes",
                "allow breaking segments on non-keyframes",
                false, "False", ConstFlags1),
            new OptionDefBool("individual_header_trailer",
                "write header/trailer to each segment",
                true, "True", ConstFlags1),
            new OptionDefBool("write_header_trailer",
                "write a header to the first segment and a trailer to the last one",
                true, "True", ConstFlags1),
            new OptionDefBool("reset_timestamps",
                "reset timestamps at the beginning of each segment",
                false, "False", ConstFlags1),
            new OptionDefDuration("initial_offset",
                "set initial timestamp offset",
                0d, ConstFlags1, null, null),
            new OptionDefBool("write_empty_segments",
                "allow writing empty 'filler' segments",
                false, "False", ConstFlags1),
            new OptionDefBool("segment_write_temp",
                "write segments as temp files and rename on completion",
                false, "False", ConstFlags1),
            new OptionDefInt("segment_limit",
                "stop output once the specified number of segments has been written",
                0, ConstFlags1, 0, int.MaxValue),
            new OptionDefDuration("drop_partial_offset",
                "relative time offset until which partial end segments will be dropped",
                (TimeSpan?)null, ConstFlags1, null, null),
            new OptionDefDuration("min_frame_time",
                "drop any frames earlier",
                0d, ConstFlags1, null, null),
        };


        #region options

        /// <summary>
        /// Sets reference stream to segment.
        /// Must refer to a valid output stream.
        /// Default value : None
        /// </summary>
        [DefaultValue(null)]
        [Description("Set reference stream")]
        public string reference_stream
        {
            // Every getter and setter indexes an Options collection by the same literal name as
            // its entry in OptionDefinitions. The two strings must stay identical.
            get => Options.String["reference_stream"];
            set => Options.String["reference_stream"] = value;
        }

        /// <summary>
        /// Set container format used for the segments
        /// </summary>
        [Description("Set container format used for the segments")]
        public string segment_format
        {
            get => Options.String["segment_format"];
            set => Options.String["segment_format"] = value;
        }

        /// <summary>
        /// Set list of options for the container format used for the segments
        /// </summary>
        [Description("Set list of options for the container format used for the segments")]
        public string segment_format_options
        {
            get => Options.String["segment_format_options"];
            set => Options.String["segment_format_options"] = value;
        }

        /// <summary>
        /// Set the segment list filename
        /// Default value : NULL
        /// </summary>
        [Description("Set the segment list filename")]
        public string segment_list
        {
            // This is stored in Options.FilePath, not Options.String, matching its
            // OptionDefFilePath definition. The collection used must agree with the definition
            // type, as with segment_header_filename.
            get => Options.FilePath["segment_list"];
            set => Options.FilePath["segment_list"] = value;
        }

        /// <summary>
        /// <para>Set flags affecting list generation</para>
        /// <para>@item cache
        /// Allow list caching.</para>
        /// <para>@item live
        /// Enable live-friendly list generation (useful for HLS)</para>
        /// </summary>
        [DefaultValue(null)]
        [Description("Set flags affecting segment list generation")]
        public segment_list_flagsEnum? segment_list_flags
        {
            // Flags are held as text in Options.Flags, not as an int. The enum member names cache
            // and live are spelled the same as the names in the definition's FlagValueCollection.
            // A new flag needs a member with the same spelling in both places.
            get => FlagsConverter.ParseAsFlags<segment_list_flagsEnum>(Options.Flags["segment_list_flags"]);
            set => Options.Flags["segment_list_flags"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        /// Set the maximum number of playlist entries
        /// Default value : 0
        /// </summary>
        [DefaultValue(0)]
        [Description("Set the maximum number of playlist entries")]
        public int? segment_list_size
        {
            // The default of 0 is also the lower bound of the declared range 0 to int.MaxValue.
            get => Options.Int["segment_list_size"];
            set => Options.Int["segment_list_size"] = value;
        }

        /// <summary>
        /// <para>Set the segment list type</para>
        /// Default value : -1
        /// </summary>
        [DefaultValue(-1)]
        [Description("Set the segment list type")]
        public segment_list_typeEnum? segment_list_type
        {
            // The definition default is -1, which matches no member of segment_list_typeEnum.
            // Casting a stored -1 therefore yields an enum value outside the declared members
            // rather than null. Check for it before switching on member names.
            get => (segment_list_typeEnum?)Options.Int["segment_list_type"];
            // No range check happens here. The definition declares the limits -1 to 4 (ffconcat).
            // Setting either M3u8 or Hls stores the same 2.
            set =>  Options.Int["segment_list_type"] = (int?)value;
        }

        /// <summary>
        /// <para>If this option is set, each segment will be terminated when a formatted time matches
        /// the time index. For example, if the segment duration is 10 seconds, setting
        /// -segment_atclocktime 1 would create segments that at 11:23:10, 11:23:20, 11:23:30, etc</para>
        ///
        /// Default value : False
        /// </summary>
        [DefaultValue(false)]
        [Description("Set segment to be cut at clocktime")]
        public bool? segment_atclocktime
        {
            get => Options.Bool["segment_atclocktime"];
            set => Options.Bool["segment_atclocktime"] = value;
        }

        /// <summary>
        /// <para>Set segment clocktime offset. Relevant only when segment_atclocktime is enabled.</para>
        /// Default value : 0
        /// </summary>
        [DefaultValue(0)]
        [Description("Set segment clocktime offset")]
        public TimeSpan? segment_clocktime_offset
        {
            // The definition default is 0d, with no lower or upper limit given.
            get => Options.Duration["segment_clocktime_offset"];
            set => Options.Duration["segment_clocktime_offset"] = value;
        }

        /// <summary>
        /// <para>Set segment clocktime wrapping duration. Relevant only when segment_atclocktime is enabled.</para>
        ///
        /// Default value : None
        /// </summary>
        [Description("Set segment clocktime wrapping duration")]
        public TimeSpan? segment_clocktime_wrap_duration
        {
            // The definition gives no default ((TimeSpan?)null), unlike segment_clocktime_offset,
            // whose default is 0.
            get => Options.Duration["segment_clocktime_wrap_duration"];
            set => Options.Duration["segment_clocktime_wrap_duration"] = value;
        }

        /// <summary>
        /// <para>Set segment duration.</para>
        ///
        /// Default value : 2
        /// </summary>
        [DefaultValue(2)]
        [Description("Set segment duration")]
        public TimeSpan? segment_time
        {
            // The definition default is 2d. It is the only duration option here with a non-zero
            // default.
            get => Options.Duration["segment_time"];
            set => Options.Duration["segment_time"] = value;
        }

        /// <summary>
        /// <para>Specify the accuracy time when selecting the start time for a
        /// segment, expressed as a duration specification.</para>
        /// <para>Default value : 0</para>
        /// </summary>
        [DefaultValue(0)]
        [Description("Set approximation value used for the segment times")]
        public TimeSpan? segment_time_delta
        {
            // The definition default is 0d, with no lower or upper limit given.
            get => Options.Duration["segment_time_delta"];
            set => Options.Duration["segment_time_delta"] = value;
        }

        /// <summary>
        /// <para>Specify a list of split points. times contains a list of comma separated
        /// duration specifications, in increasing order. See also the segment_time option.</para>
        ///
        /// Default value : None
        /// </summary>
        [Description("Set segment split time points")]
        public string segment_times
        {
            // The value is passed through as raw text. The comma separated, increasing list is
            // neither parsed nor checked here.
            get => Options.String["segment_times"];
            set => Options.String["segment_times"] = value;
        }

        /// <summary>
        /// Specify a list of split video frame numbers, separated by ’,’ (comma) characters.
        /// See also the segment_time and segment_times options.
        /// Default value : None
        /// </summary>
        [Description("Set segment split frame numbers")]
        public string segment_frames
        {
            // The value is passed through as raw text. The frame numbers are neither parsed nor
            // checked here.
            get => Options.String["segment_frames"];
            set => Options.String["segment_frames"] = value;
        }

        /// <summary>
        /// Set number after which the index wraps
        /// Default value : 0
        /// </summary>
        [DefaultValue(0)]
        [Description("Set number after which the index wraps")]
        public int? segment_wrap
        {
            // The declared range is 0 to int.MaxValue with default 0. The setter itself does not
            // reject negative values.
            get => Options.Int["segment_wrap"];
            set => Options.Int["segment_wrap"] = value;
        }

        /// <summary>
        /// Set base url prefix for segments
        /// </summary>
        [Description("Set base url prefix for segments")]
        public string segment_list_entry_prefix
        {
            get => Options.String["segment_list_entry_prefix"];
            set => Options.String["segment_list_entry_prefix"] = value;
        }

        /// <summary>
        /// Set the sequence number of the first segment
        /// Default value : 0
        /// </summary>
        [DefaultValue(0)]
        [Description("Set the sequence number of the first segment")]
        public int? segment_start_number
        {
            // The bounds are the same as segment_wrap: 0 to int.MaxValue, default 0.
            get => Options.Int["segment_start_number"];
            set => Options.Int["segment_start_number"] = value;
        }

        /// <summary>
        /// <para>Write a header to the first segment and a trailer to the last one.</para>
        ///
        /// <para>Default value : True</para>
        /// </summary>
        [DefaultValue(true)]
        [Description("Write a header to the first segment and a trailer to the last one")]
        public bool? write_header_trailer
        {
            // Both this and individual_header_trailer default to true in the definition.
            get => Options.Bool["write_header_trailer"];
            set => Options.Bool["write_header_trailer"] = value;
        }

        /// <summary>
        /// <para>Set the number of wrap before the first segment.</para>
        ///
        /// Default value : 0
        /// </summary>
        [DefaultValue(0)] 
        [Description("Set the number of wrap before the first segment")]
        public int? segment_wrap_number
        {
            // The range is 0 to int.MaxValue with default 0, as for the other counters in this
            // class.
            get => Options.Int["segment_wrap_number"];
            set => Options.Int["segment_wrap_number"] = value;
        }

        /// <summary>
        /// Write a single file containing the header.
        /// </summary>
        [Description("Write a single file containing the header")]
        public string segment_header_filename
        {
            // This uses Options.FilePath to match its OptionDefFilePath definition, the same as
            // segment_list.
            get => Options.FilePath["segment_header_filename"];
            set => Options.FilePath["segment_header_filename"] = value;
        }


        /// <summary>
        /// <para>Set filename expansion with strftime at segment creation</para>
        ///
        /// <para>Default value : False</para>
        /// </summary>
        [DefaultValue(false)]
        [Description("Set filename expansion with strftime at segment creation")]
        public bool? strftime
        {
            // The default is false in both the definition and the attribute.
            get => Options.Bool["strftime"];
            set => Options.Bool["strftime"] = value;
        }

        /// <summary>
        /// Increment timecode between each segment
        /// </summary>
        [DefaultValue(false)]
        [Description("Increment timecode between each segment")]
        public bool? increment_tc
        {
            get => Options.Bool["increment_tc"];
            set => Options.Bool["increment_tc"] = value;
        }

        /// <summary>
        /// <para>Allow breaking segments on non-keyframes.</para>
        /// </summary>
        [DefaultValue(false)]
        [Description("Allow breaking segments on non-keyframes")]
        public bool? break_non_keyframes
        {
            get => Options.Bool["break_non_keyframes"];
            set => Options.Bool["break_non_keyframes"] = value;
        }

        /// <summary>
        /// To enable the writing of the segments headers and trailers
        /// see https://ffmpeg.org/ffmpeg-formats.html#segment_002c-stream_005fsegment_002c-ssegment
        /// for a complete list of the muxers options.
        /// </summary>
        [DefaultValue(true)]
        [Description("Write header/trailer to each segment")]
        public bool? individual_header_trailer
        {
            // The default is true in the definition, the same as write_header_trailer.
            get => Options.Bool["individual_header_trailer"];
            set => Options.Bool["individual_header_trailer"] = value;
        }

        /// <summary>
        /// The default is false in both the definition and the attribute.
        /// </summary>
        [DefaultValue(false)]
        [Description("Reset timestamps at the beginning of each segment")]
        public bool? reset_timestamps
        {
            get => Options.Bool["reset_timestamps"];
            set => Options.Bool["reset_timestamps"] = value;
        }

        /// <summary>
        /// The definition default is 0d, with no lower or upper limit given.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set initial timestamp offset")]
        public TimeSpan? initial_offset
        {
            get => Options.Duration["initial_offset"];
            set => Options.Duration["initial_offset"] = value;
        }

        /// <summary>
        /// The default is false, so empty filler segments are not written unless this is set.
        /// </summary>
        [DefaultValue(false)]
        [Description("Allow writing empty 'filler' segments")]
        public bool? write_empty_segments
        {
            get => Options.Bool["write_empty_segments"];
            set => Options.Bool["write_empty_segments"] = value;
        }

        /// <summary>
        /// The default is false in the definition.
        /// </summary>
        [DefaultValue(false)]
        [Description("Write segments as temp files and rename on completion")]
        public bool? segment_write_temp
        {
            get => Options.Bool["segment_write_temp"];
            set => Options.Bool["segment_write_temp"] = value;
        }

        /// <summary>
        /// The default of 0 is also the lower bound of the declared range 0 to int.MaxValue.
        /// </summary>
        [DefaultValue(0)]
        [Description("Stop output once the specified number of segments has been written")]
        public int? segment_limit
        {
            get => Options.Int["segment_limit"];
            set => Options.Int["segment_limit"] = value;
        }

        /// <summary>
        /// The definition gives no default ((TimeSpan?)null), which is why no DefaultValue
        /// attribute appears here.
        /// </summary>
        [Description("Relative time offset until which partial end segments will be dropped")]
        public TimeSpan? drop_partial_offset
        {
            get => Options.Duration["drop_partial_offset"];
            set => Options.Duration["drop_partial_offset"] = value;
        }

        /// <summary>
        /// The definition default is 0d, with no lower or upper limit given.
        /// </summary>
        [DefaultValue(0)]
        [Description("Drop any frames earlier")]
        public TimeSpan? min_frame_time
        {
            get => Options.Duration["min_frame_time"];
            set => Options.Duration["min_frame_time"] = value;
        }

        #endregion
    }
}

using System;
using System.ComponentModel;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// DASH Muxer
    /// </summary>
    [Serializable]
    public sealed class dash : MuxerBase
    {
        /// <summary>
        /// Type of interval for fragments
        /// </summary>
        public enum frag_typeEnum
        {
            /// <summary>
            /// One fragment per segment
            /// </summary>
            [Description("One fragment per segment")]
            none = 0,

            /// <summary>
            /// Fragment at every frame
            /// </summary>
            [Description("Fragment at every frame")]
            every_frame = 1,

            /// <summary>
            /// Fragment at specific time intervals
            /// </summary>
            [Description("Fragment at specific time intervals")]
            duration = 2,

            /// <summary>
            /// Fragment at keyframes and following P-Frame reordering (Video only, experimental)
            /// </summary>
            [Description("Fragment at keyframes and following P-Frame reordering (Video only, experimental)")]
            pframes = 3,
        }

        /// <summary>
        /// Segment file types
        /// </summary>
        public enum dash_segment_typeEnum
        {
            /// <summary>
            /// Select segment file format based on codec
            /// </summary>
            [Description("Select segment file format based on codec")]
            auto = 0,

            /// <summary>
            /// Make segment file in ISOBMFF format
            /// </summary>
            [Description("Make segment file in ISOBMFF format")]
            mp4 = 1,

            /// <summary>
            /// Make segment file in WebM format
            /// </summary>
            [Description("Make segment file in WebM format")]
            webm = 2,
        }

        /// <summary>
        /// MPD profiles
        /// </summary>
        [Flags]
        public enum mpd_profileEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,


            /// <summary>
            /// MPEG-DASH ISO Base media file format live profile
            /// </summary>
            [Description("MPEG-DASH ISO Base media file format live profile")]
            dash = 1,

            /// <summary>
            /// DVB-DASH profile
            /// </summary>
            [Description("DVB-DASH profile")]
            dvb_dash = 2,
        }

        /// <summary>
        /// This flag is applied to every option and to every enum and flag value in
        /// OptionDefinitions, so changing it changes all of them at once.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// The key is also the name of the first mpd_profile flag in OptionDefinitions. Renaming it
        /// would rename that flag too, and the flag would then no longer match the
        /// mpd_profileEnum.dash member.
        /// </summary>
        private const string ConstKey = "dash";

        private const string ConstDescription = "DASH Muxer";

        private static readonly string[] ConstExtensions =
        {
            "mpd"
        };

        private const string ConstMimeType = null;

        private static readonly VideoMediaTypes?
            ConstVideoCodec = VideoMediaTypes.h264;

        private static readonly AudioMediaTypes?
            ConstAudioCodec = AudioMediaTypes.aac;

        /// <summary>
        /// There is no default subtitle codec; the base receives null for it, just as it does for
        /// the MIME type.
        /// </summary>
        private static readonly SubtitleMediaTypes?
            ConstSubtitleCodec = null;

        /// <summary>
        /// The static OptionDefinitions is passed here, so every instance is built on the same
        /// definition collection.
        /// </summary>
        public dash() : base(
            ConstKey, ConstDescription,
            ConstExtensions, ConstMimeType,
            ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec,
            OptionDefinitions)
        {
        }

        /// <summary>
        /// This collection is built once and shared through the constructor by every instance. Each
        /// entry's name is the key the properties below read and write. Each default here should
        /// agree with the [DefaultValue] on the matching property; for example, seg_duration is 5
        /// in both places and extra_window_size is 5 in both.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = 
            new OptionDefCollection
        {
            new OptionDefString("adaptation_sets", 
                "Adaptation sets. Syntax: id=0,streams=0,1,2 id=1,streams=3,4 and so on", 
                null, ConstFlags1),
            new OptionDefInt("window_size", 
                "number of segments kept in the manifest", 0, ConstFlags1, 
                0, int.MaxValue),
            new OptionDefInt("extra_window_size",
                "number of segments kept outside of the manifest before removing from disk", 
                5, ConstFlags1, 
                0, int.MaxValue),
            new OptionDefDuration("seg_duration", 
                "segment duration (in seconds, fractional value can be set)", 5, 
                ConstFlags1),
            new OptionDefDuration("frag_duration", 
                "fragment duration (in seconds, fractional value can be set)", 0, 
                ConstFlags1),
            new OptionDefEnum("frag_type", 
                "set type of interval for fragments", 0, 
                ConstFlags1, 
                0, 3, null, 
                new EnumValueCollection
                {
                    { 0, "none", "one fragment per segment", ConstFlags1 },
                    { 1, "every_frame", "fragment at every frame", ConstFlags1 },
                    { 2, "duration", "fragment at specific time intervals", ConstFlags1 },
                    { 3, "pframes", "fragment at keyframes and following P-Frame reordering (Video only, experimental)", ConstFlags1 }
                }),
            new OptionDefBool("remove_at_exit", 
                "remove all segments when finished", false, "False", 
                ConstFlags1),
            new OptionDefBool("use_template", 
                "Use SegmentTemplate instead of SegmentList", true, "True", 
                ConstFlags1),
            new OptionDefBool("use_timeline", 
                "Use SegmentTimeline in SegmentTemplate", true, "True", 
                ConstFlags1),
            new OptionDefBool("single_file", 
                "Store all segments in one file, accessed using byte ranges", false, 
                "False", ConstFlags1),
            new OptionDefString("single_file_name", 
                "DASH-templated name to be used for baseURL. Implies storing all segments in one file, accessed using byte ranges", 
                null, ConstFlags1),
            new OptionDefString("init_seg_name", 
                "DASH-templated name to used for the initialization segment", 
                null, ConstFlags1),
            new OptionDefString("media_seg_name", 
                "DASH-templated name to used for the media segments", null, 
                ConstFlags1),
            new OptionDefString("utc_timing_url", 
                "URL of the page that will return the UTC timestamp in ISO format", 
                null, ConstFlags1),
            new OptionDefString("method", 
                "set the HTTP method", null, ConstFlags1),
            new OptionDefString("http_user_agent", 
                "override User-Agent field in HTTP header", 
                null, ConstFlags1),
            new OptionDefBool("http_persistent", 
                "Use persistent HTTP connections", false, "False", 
                ConstFlags1),
            new OptionDefBool("hls_playlist", 
                "Generate HLS playlist files(master.m3u8, media_%d.m3u8)", false, 
                "False", ConstFlags1),
            new OptionDefString("hls_master_name", 
                "HLS master playlist name", null, 
                ConstFlags1),
            new OptionDefBool("streaming", 
                "Enable/Disable streaming mode of output. Each frame will be moof fragment", 
                false, "False", ConstFlags1),
            new OptionDefDuration("timeout", 
                "set timeout for socket I/O operations", -0.000001, ConstFlags1),
            new OptionDefBool("index_correction", 
                "Enable/Disable segment index correction logic", false, "False", 
                ConstFlags1),
            new OptionDefString("format_options", 
                "set list of options for the container format (mp4/webm) used for dash", 
                null, ConstFlags1),
            new OptionDefBool("global_sidx", 
                "Write global SIDX atom. Applicable only for single file, mp4 output, non-streaming mode", 
                false, "False", ConstFlags1),
            new OptionDefEnum("dash_segment_type", 
                "set dash segment files type", 0, 
                ConstFlags1,
                0, 2, null,
                new EnumValueCollection
                {
                    { 0, "auto", "select segment file format based on codec", ConstFlags1 },
                    { 1, "mp4", "make segment file in ISOBMFF format", ConstFlags1 },
                    { 2, "webm", "make segment file in WebM format", ConstFlags1 }
                }),
            new OptionDefBool("ignore_io_errors", 
                "Ignore IO errors during open and write. Useful for long-duration runs with network output", 
                false, "False", ConstFlags1),
            new OptionDefBool("lhls", 
                "Enable Low-latency HLS(Experimental). Adds #EXT-X-PREFETCH tag with current segment's URI", 
                false, "False", ConstFlags1),
            new OptionDefBool("ldash", 
                "Enable Low-latency dash. Constrains the value of a few elements", 
                false, "False", ConstFlags1),
            new OptionDefInt("master_m3u8_publish_rate", 
                "Publish master playlist every after this many segment intervals", 
                0, ConstFlags1, 0, null),
            new OptionDefBool("write_prft", 
                "Write producer reference time element", null, "auto", 
                ConstFlags1),
            new OptionDefFlags("mpd_profile", 
                "Set profiles. Elements and values used in the manifest may be constrained by them", 
                null, ConstFlags1,
                new FlagValueCollection
                {
                    { ConstKey, "MPEG-DASH ISO Base media file format live profile", ConstFlags1 },
                    { "dvb_dash", "DVB-DASH profile", ConstFlags1 }
                }),
            new OptionDefString("http_opts", 
                "HTTP protocol options", null, ConstFlags1),
            new OptionDefDuration("target_latency", 
                "Set desired target latency for Low-latency dash", 0, ConstFlags1),
            new OptionDefRational("min_playback_rate", 
                "Set desired minimum playback rate", 1, ConstFlags1, 0, 1),
            new OptionDefRational("max_playback_rate", 
                "Set desired maximum playback rate", 1, ConstFlags1, 0, 1),
            new OptionDefInt64("update_period", 
                "Set the mpd update interval", 0, ConstFlags1, 0, long.MaxValue)
        };

        /// <summary>
        /// Adaptation sets. Syntax: id=0,streams=0,1,2 id=1,streams=3,4 and so on
        /// </summary>
        [Description("Adaptation sets. Syntax: id=0,streams=0,1,2 id=1,streams=3,4 and so on")]
        public string adaptation_sets
        {
            // Each accessor looks up its option by a string key. The key must be spelled exactly
            // like the name in OptionDefinitions, because nothing ties the two together at compile
            // time.
            get { return Options.String["adaptation_sets"]; }
            set { Options.String["adaptation_sets"] = value; }
        }

        /// <summary>
        /// number of segments kept in the manifest
        /// </summary>
        [Description("Number of segments kept in the manifest")]
        [DefaultValue(0)]
        public int? window_size
        {
            get { return Options.Int["window_size"]; }
            set { Options.Int["window_size"] = value; }
        }

        /// <summary>
        /// number of segments kept outside of the manifest before removing from disk
        /// </summary>
        [Description("Number of segments kept outside of the manifest before removing from disk")]
        [DefaultValue(5)]
        public int? extra_window_size
        {
            get { return Options.Int["extra_window_size"]; }
            set { Options.Int["extra_window_size"] = value; }
        }

        /// <summary>
        /// segment duration (in seconds, fractional value can be set)
        /// </summary>
        [Description("Segment duration (in seconds, fractional value can be set)")]
        [DefaultValue(5)]
        public TimeSpan? seg_duration
        {
            get { return Options.Duration["seg_duration"]; }
            set { Options.Duration["seg_duration"] = value; }
        }

        /// <summary>
        /// fragment duration (in seconds, fractional value can be set)
        /// </summary>
        [Description("Fragment duration (in seconds, fractional value can be set)")]
        [DefaultValue(0)]
        public TimeSpan? frag_duration
        {
            get { return Options.Duration["frag_duration"]; }
            set { Options.Duration["frag_duration"] = value; }
        }

        /// <summary>
        /// set type of interval for fragments
        /// </summary>
        [Description("Set type of interval for fragments")]
        [DefaultValue(0)]
        public frag_typeEnum? frag_type
        {
            get
            {
                // The stored int is cast straight to the enum, so frag_typeEnum's numeric values
                // must stay equal to the 0 to 3 values listed for frag_type in OptionDefinitions.
                // An unset option comes back as null, not as none.
                var value = Options.Int["frag_type"];
                return value.HasValue ? (frag_typeEnum?)value.Value : null;
            }
            // Casting a null enum gives a null int, so assigning null clears the option instead of
            // storing none (0).
            set { Options.Int["frag_type"] = (int?)value; }
        }

        /// <summary>
        /// remove all segments when finished
        /// </summary>
        [Description("Remove all segments when finished")]
        [DefaultValue(false)]
        public bool? remove_at_exit
        {
            get { return Options.Bool["remove_at_exit"]; }
            set { Options.Bool["remove_at_exit"] = value; }
        }

        /// <summary>
        /// Use SegmentTemplate instead of SegmentList
        /// </summary>
        [Description("Use SegmentTemplate instead of SegmentList")]
        [DefaultValue(true)]
        public bool? use_template
        {
            get { return Options.Bool["use_template"]; }
            set { Options.Bool["use_template"] = value; }
        }

        /// <summary>
        /// Use SegmentTimeline in SegmentTemplate
        /// </summary>
        [Description("Use SegmentTimeline in SegmentTemplate")]
        [DefaultValue(true)]
        public bool? use_timeline
        {
            get { return Options.Bool["use_timeline"]; }
            set { Options.Bool["use_timeline"] = value; }
        }

        /// <summary>
        /// Store all segments in one file, accessed using byte ranges
        /// </summary>
        [Description("Store all segments in one file, accessed using byte ranges")]
        [DefaultValue(false)]
        public bool? single_file
        {
            get { return Options.Bool["single_file"]; }
            set { Options.Bool["single_file"] = value; }
        }

        /// <summary>
        /// DASH-templated name to be used for baseURL. Implies storing all segments in one file, accessed using byte ranges
        /// </summary>
        [Description("DASH-templated name to be used for baseURL. Implies storing all segments in one file, accessed using byte ranges")]
        public string single_file_name
        {
            get { return Options.String["single_file_name"]; }
            set { Options.String["single_file_name"] = value; }
        }

        /// <summary>
        /// DASH-templated name to used for the initialization segment
        /// </summary>
        [Description("DASH-templated name to used for the initialization segment")]
        [DefaultValue(null)]
        public string init_seg_name
        {
            get { return Options.String["init_seg_name"]; }
            set { Options.String["init_seg_name"] = value; }
        }

        /// <summary>
        /// DASH-templated name to used for the media segments
        /// </summary>
        [Description("DASH-templated name to used for the media segments")]
        [DefaultValue(null)]
        public string media_seg_name
        {
            get { return Options.String["media_seg_name"]; }
            set { Options.String["media_seg_name"] = value; }
        }

        /// <summary>
        /// URL of the page that will return the UTC timestamp in ISO format
        /// </summary>
        [Description("URL of the page that will return the UTC timestamp in ISO format")]
        public string utc_timing_url
        {
            get { return Options.String["utc_timing_url"]; }
            set { Options.String["utc_timing_url"] = value; }
        }

        /// <summary>
        /// set the HTTP method
        /// </summary>
        [Description("Set the HTTP method")]
        public string method
        {
            get { return Options.String["method"]; }
            set { Options.String["method"] = value; }
        }

        /// <summary>
        /// override User-Agent field in HTTP header
        /// </summary>
        [Description("Override User-Agent field in HTTP header")]
        public string http_user_agent
        {
            get { return Options.String["http_user_agent"]; }
            set { Options.String["http_user_agent"] = value; }
        }

        /// <summary>
        /// Use persistent HTTP connections
        /// </summary>
        [Description("Use persistent HTTP connections")]
        [DefaultValue(false)]
        public bool? http_persistent
        {
            get { return Options.Bool["http_persistent"]; }
            set { Options.Bool["http_persistent"] = value; }
        }

        /// <summary>
        /// Generate HLS playlist files(master.m3u8, media_%d.m3u8)
        /// </summary>
        [Description("Generate HLS playlist files(master.m3u8, media_%d.m3u8)")]
        [DefaultValue(false)]
        public bool? hls_playlist
        {
            get { return Options.Bool["hls_playlist"]; }
            set { Options.Bool["hls_playlist"] = value; }
        }

        /// <summary>
        /// HLS master playlist name
        /// </summary>
        [Description("HLS master playlist name")]
        [DefaultValue(null)]
        public string hls_master_name
        {
            get { return Options.String["hls_master_name"]; }
            set { Options.String["hls_master_name"] = value; }
        }

        /// <summary>
        /// Enable/Disable streaming mode of output. Each frame will be moof fragment
        /// </summary>
        [Description("Enable/Disable streaming mode of output. Each frame will be moof fragment")]
        [DefaultValue(false)]
        public bool? streaming
        {
            get { return Options.Bool["streaming"]; }
            set { Options.Bool["streaming"] = value; }
        }

        /// <summary>
        /// set timeout for socket I/O operations
        /// </summary>
        [Description("Set timeout for socket I/O operations")]
        [DefaultValue(-0.000001)]
        public TimeSpan? timeout
        {
            // The default is a negative duration, -0.000001, not zero; the [DefaultValue] repeats
            // it as a double.
            get { return Options.Duration["timeout"]; }
            set { Options.Duration["timeout"] = value; }
        }

        /// <summary>
        /// Enable/Disable segment index correction logic
        /// </summary>
        [Description("Enable/Disable segment index correction logic")]
        [DefaultValue(false)]
        public bool? index_correction
        {
            get { return Options.Bool["index_correction"]; }
            set { Options.Bool["index_correction"] = value; }
        }

        /// <summary>
        /// set list of options for the container format (mp4/webm) used for dash
        /// </summary>
        [Description("Set list of options for the container format (mp4/webm) used for dash")]
        public string format_options
        {
            get { return Options.String["format_options"]; }
            set { Options.String["format_options"] = value; }
        }

        /// <summary>
        /// Write global SIDX atom. Applicable only for single file, mp4 output, non-streaming mode
        /// </summary>
        [Description("Write global SIDX atom. Applicable only for single file, mp4 output, non-streaming mode")]
        [DefaultValue(false)]
        public bool? global_sidx
        {
            get { return Options.Bool["global_sidx"]; }
            set { Options.Bool["global_sidx"] = value; }
        }

        /// <summary>
        /// set dash segment files type
        /// </summary>
        [Description("Set dash segment files type")]
        [DefaultValue(0)]
        public dash_segment_typeEnum? dash_segment_type
        {
            get
            {
                // The stored int is cast straight to the enum, so dash_segment_typeEnum's values
                // must stay equal to the 0 to 2 values in the definition. An unset option reads as
                // null, not as auto.
                var value = Options.Int["dash_segment_type"];
                return value.HasValue ? (dash_segment_typeEnum?)value.Value : null;
            }
            // Assigning null clears the option, while auto is stored as 0, so the two stay
            // distinct.
            set { Options.Int["dash_segment_type"] = (int?)value; }
        }

        /// <summary>
        /// Ignore IO errors during open and write. Useful for long-duration runs with network output
        /// </summary>
        [Description("Ignore IO errors during open and write. Useful for long-duration runs with network output")]
        [DefaultValue(false)]
        public bool? ignore_io_errors
        {
            get { return Options.Bool["ignore_io_errors"]; }
            set { Options.Bool["ignore_io_errors"] = value; }
        }

        /// <summary>
        /// Enable Low-latency HLS(Experimental). Adds #EXT-X-PREFETCH tag with current segment's URI
        /// </summary>
        [Description("Enable Low-latency HLS(Experimental). Adds #EXT-X-PREFETCH tag with current segment's URI")]
        [DefaultValue(false)]
        public bool? lhls
        {
            get { return Options.Bool["lhls"]; }
            set { Options.Bool["lhls"] = value; }
        }

        /// <summary>
        /// Enable Low-latency dash. Constrains the value of a few elements
        /// </summary>
        [Description("Enable Low-latency dash. Constrains the value of a few elements")]
        [DefaultValue(false)]
        public bool? ldash
        {
            get { return Options.Bool["ldash"]; }
            set { Options.Bool["ldash"] = value; }
        }

        /// <summary>
        /// Publish master playlist every after this many segment intervals
        /// </summary>
        [Description("Publish master playlist every after this many segment intervals")]
        [DefaultValue(0)]
        public int? master_m3u8_publish_rate
        {
            // The definition sets a lower bound of 0 and passes null as the upper bound, unlike
            // window_size and extra_window_size, which are capped at int.MaxValue.
            get { return Options.Int["master_m3u8_publish_rate"]; }
            set { Options.Int["master_m3u8_publish_rate"] = value; }
        }

        /// <summary>
        /// Write producer reference time element
        /// </summary>
        [Description("Write producer reference time element")]
        [DefaultValue(null)]
        public bool? write_prft
        {
            // The definition gives no default value, only the display text "auto". Null here is
            // therefore a third state next to true and false, and it does not mean false.
            get { return Options.Bool["write_prft"]; }
            set { Options.Bool["write_prft"] = value; }
        }

        /// <summary>
        /// Set profiles. Elements and values used in the manifest may be constrained by them
        /// </summary>
        [Description("Set profiles. Elements and values used in the manifest may be constrained by them")]
        [DefaultValue(null)]
        public mpd_profileEnum? mpd_profile
        {
            // This option is stored as a flags string, not an int. The flag names in the
            // definition's FlagValueCollection are the same as the member names of
            // mpd_profileEnum. Because the enum is [Flags], both profiles together are dash |
            // dvb_dash, numeric 3, and none is 0.
            get { return FlagsConverter.ParseAsFlags<mpd_profileEnum>(Options.Flags["mpd_profile"]); }
            set { Options.Flags["mpd_profile"] = FlagsConverter.ToFlagsString(value); }
        }

        /// <summary>
        /// HTTP protocol options
        /// </summary>
        [Description("HTTP protocol options")]
        public string http_opts
        {
            get { return Options.String["http_opts"]; }
            set { Options.String["http_opts"] = value; }
        }

        /// <summary>
        /// Set desired target latency for Low-latency dash
        /// </summary>
        [Description("Set desired target latency for Low-latency dash")]
        [DefaultValue(0)]
        public TimeSpan? target_latency
        {
            get { return Options.Duration["target_latency"]; }
            set { Options.Duration["target_latency"] = value; }
        }

        /// <summary>
        /// Set desired minimum playback rate
        /// </summary>
        [Description("Set desired minimum playback rate")]
        [DefaultValue(1)]
        public Media.Model.Types.Rational? min_playback_rate
        {
            // Both playback-rate definitions take values from 0 to 1, with a default of 1.
            get { return Options.Rational["min_playback_rate"]; }
            set { Options.Rational["min_playback_rate"] = value; }
        }

        /// <summary>
        /// Set desired maximum playback rate
        /// </summary>
        [Description("Set desired maximum playback rate")]
        [DefaultValue(1)]
        public Media.Model.Types.Rational? max_playback_rate
        {
            get { return Options.Rational["max_playback_rate"]; }
            set { Options.Rational["max_playback_rate"] = value; }
        }

        /// <summary>
        /// Set the mpd update interval
        /// </summary>
        [Description("Set the mpd update interval")]
        [DefaultValue(0)]
        public long? update_period
        {
            // This value is stored as an Int64 with the range 0 to long.MaxValue. It is a plain
            // number, not a TimeSpan like the duration options above.
            get { return Options.Int64["update_period"]; }
            set { Options.Int64["update_period"] = value; }
        }
    }
}

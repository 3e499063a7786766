using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Options
{
    // ReSharper disable once InheritdocConsiderUsage
    /// <summary>
    ///     The ffmpeg options for demuxing
    /// </summary>
    [Serializable]
    public sealed class OptionsInput : Emby.Ffmpeg.Model.Options.Collections.BaseOptions
    {
        /// <summary>
        /// These values are cast straight into AvOptionFlags and passed unchanged to the
        /// definitions below. Each constant is shared by many options, so editing one changes every
        /// definition that uses it. To change a single option, add a new constant instead of
        /// altering a shared one.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding;
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Runtime;
        private const AvOptionFlags ConstFlags4 = AvOptionFlags.None;
        private const AvOptionFlags ConstFlags5 = AvOptionFlags.VideoParam | AvOptionFlags.Runtime;
        private const AvOptionFlags ConstFlags6 = AvOptionFlags.AudioParam | AvOptionFlags.Runtime;
        private const AvOptionFlags ConstFlags7 = AvOptionFlags.Subtitles | AvOptionFlags.Runtime;
        private const AvOptionFlags ConstFlags8 = AvOptionFlags.Runtime | AvOptionFlags.Deprecated;
        private const AvOptionFlags ConstFlags9 = AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Deprecated;
        private const AvOptionFlags ConstFlags10 = AvOptionFlags.AudioParam | AvOptionFlags.Runtime | AvOptionFlags.Deprecated;

        /// <summary>
        /// Runs once per type, before the first instance is built or any static member is read.
        /// That guarantees OptionDefinitions is complete before a constructor hands it to the base
        /// class. The name given to each definition here is also the key its property reads and
        /// writes, so renaming an option means changing both places.
        /// </summary>
        static OptionsInput()
        {
            OptionDefCollection definitions = new OptionDefCollection();
            definitions.Add(new OptionDefFlags("avioflags", "", null, ConstFlags1,
                new FlagValueCollection {
                    {
                        "direct", "reduce buffering", ConstFlags1
                    }
                }));
            // The minimum is 32 bytes and the maximum is long.MaxValue. The default of 5000000
            // bytes is about 4.77 MiB (5000000 / 1048576).
            definitions.Add(new OptionDefInt64("probesize", "set probing size", 5000000L, ConstFlags2, 32L,
                long.MaxValue));
            // The maximum is new int?(), which leaves the upper bound open, unlike indexmem and
            // rtbufsize, which cap at int.MaxValue. The default of 1048576 bytes is 1024 × 1024,
            // or 1 MiB.
            definitions.Add(new OptionDefInt("formatprobesize", "number of bytes to probe file format", 1048576,
                ConstFlags2, 0, new int?()));
            // Every value in this set uses ConstFlags2 while the option itself uses ConstFlags1.
            // "noparse" is described as needing "nofillin" too, and nothing here enforces that.
            // Callers must set both, which gives the fflagsEnum value 8 | 4 = 12.
            definitions.Add(new OptionDefFlags("fflags", "", null, ConstFlags1,
                new FlagValueCollection {
                    { "ignidx", "ignore index", ConstFlags2 },
                    { "genpts", "generate pts", ConstFlags2 },
                    { "nofillin", "do not fill in missing values that can be exactly calculated", ConstFlags2 },
                    { "noparse", "disable AVParsers, this needs nofillin too", ConstFlags2 },
                    { "igndts", "ignore dts", ConstFlags2 },
                    { "discardcorrupt", "discard corrupted frames", ConstFlags2 },
                    { "sortdts", "try to interleave outputted packets by dts", ConstFlags2 },
                    { "keepside", "deprecated, does nothing", ConstFlags2 },
                    { "fastseek", "fast but inaccurate seeks", ConstFlags2 },
                    { "nobuffer", "reduce the latency introduced by optional buffering", ConstFlags2 }
                }));
            // The bool default and its text form "False" are passed separately, so they must be
            // changed together. correct_ts_overflow below shows the matching true pair.
            definitions.Add(new OptionDefBool("seek2any",
                "allow seeking to non-keyframes on demuxer level when supported", false, "False", ConstFlags2));
            // The value is in microseconds, so five seconds of analysis is 5000000. The
            // definition's default and minimum are both 0.
            definitions.Add(new OptionDefInt64("analyzeduration",
                "specify how many microseconds are analyzed to probe the input", 0L, ConstFlags2, 0L,
                long.MaxValue));
            // This has no default, and its property moves the key as a string through the Binary
            // collection, not as a byte array.
            definitions.Add(new OptionDefBinary("cryptokey", "decryption key", null, ConstFlags2));
            // The limit is in bytes per stream, so the total grows with the stream count. With the
            // default of 1048576 and three streams, that is up to 3145728 bytes.
            definitions.Add(new OptionDefInt("indexmem", "max memory used for timestamp index (per stream)", 1048576,
                ConstFlags2, 0, int.MaxValue));
            // Because this is an int option rather than an int64 like probesize, it is capped at
            // int.MaxValue bytes.
            definitions.Add(new OptionDefInt("rtbufsize", "max memory used for buffering real-time frames", 3041280,
                ConstFlags2, 0, int.MaxValue));
            // The single "ts" value has a null description here, and fdebugEnum supplies "The ts
            // value" for display.
            definitions.Add(new OptionDefFlags("fdebug", "print specific debug info", null, ConstFlags1,
                new FlagValueCollection {
                    {
                        "ts",
                        null,
                        ConstFlags1
                    }
                }));
            // -1 is both the lowest accepted value and the default, so anything below -1 is out of
            // range.
            definitions.Add(new OptionDefInt("max_delay", "maximum muxing or demuxing delay in microseconds", -1,
                ConstFlags1, -1, int.MaxValue));
            // This has the same -1 floor and default as max_delay, but no upper bound.
            definitions.Add(new OptionDefInt("fpsprobesize", "number of frames used to probe fps", -1, ConstFlags2,
                -1, new int?()));
            // This registers the same eight flags as err_detect, but under its own key. Setting
            // one property never changes the other, so the two can hold different values at once.
            definitions.Add(new OptionDefFlags("f_err_detect",
                "set error detection flags (deprecated; use err_detect, save via avconv)", null, ConstFlags2,
                new FlagValueCollection {
                    { "crccheck", "verify embedded CRCs", ConstFlags2 },
                    { "bitstream", "detect bitstream specification deviations", ConstFlags2 },
                    { "buffer", "detect improper bitstream length", ConstFlags2 },
                    { "explode", "abort decoding on minor error detection", ConstFlags2 },
                    { "ignore_err", "ignore errors", ConstFlags2 },
                    {
                        "careful",
                        "consider things that violate the spec, are fast to check and have not been seen in the wild as errors",
                        ConstFlags2
                    },
                    { "compliant", "consider all spec non compliancies as errors", ConstFlags2 },
                    { "aggressive", "consider things that a sane encoder shouldn't do as an error", ConstFlags2 }
                }));
            // Each flag is a single bit in err_detectEnum, so combinations add up: crccheck |
            // explode is 1 + 8 = 9.
            definitions.Add(new OptionDefFlags("err_detect", "set error detection flags", null, ConstFlags2,
                new FlagValueCollection {
                    { "crccheck", "verify embedded CRCs", ConstFlags2 },
                    { "bitstream", "detect bitstream specification deviations", ConstFlags2 },
                    { "buffer", "detect improper bitstream length", ConstFlags2 },
                    { "explode", "abort decoding on minor error detection", ConstFlags2 },
                    { "ignore_err", "ignore errors", ConstFlags2 },
                    {
                        "careful",
                        "consider things that violate the spec, are fast to check and have not been seen in the wild as errors",
                        ConstFlags2
                    },
                    { "compliant", "consider all spec non compliancies as errors", ConstFlags2 },
                    { "aggressive", "consider things that a sane encoder shouldn't do as an error", ConstFlags2 }
                }));
            // The definition defaults to false, while the nullable property adds a third, unset
            // state.
            definitions.Add(new OptionDefBool("use_wallclock_as_timestamps", "use wallclock as timestamps", false,
                "False", ConstFlags2));
            // The count is in bytes from the start of the input, and the default of 0 skips
            // nothing.
            definitions.Add(new OptionDefInt64("skip_initial_bytes",
                "set number of bytes to skip before reading header and frames", 0L, ConstFlags2, 0L,
                long.MaxValue));
            // This is the only bool here whose default is true, and its text form "True" must
            // agree with it.
            definitions.Add(new OptionDefBool("correct_ts_overflow", "correct single timestamp overflows", true,
                "True", ConstFlags2));
            // The range spans the whole int space, so values outside the five named levels are
            // accepted. The named levels run from -2 (experimental) to 2 (very), and a higher
            // number means stricter. This deprecated twin of "strict" is stored under its own key.
            definitions.Add(new OptionDefEnum("f_strict",
                "how strictly to follow the standards (deprecated; use strict, save via avconv)", 0, ConstFlags1,
                int.MinValue, int.MaxValue, null, new EnumValueCollection {
                    {
                        2,
                        "very",
                        "strictly conform to a older more strict version of the spec or reference software",
                        ConstFlags1
                    },
                    {
                        1,
                        "strict",
                        "strictly conform to all the things in the spec no matter what the consequences",
                        ConstFlags1
                    },
                    {
                        0,
                        "normal",
                        null,
                        ConstFlags1
                    },
                    {
                        -1,
                        "unofficial",
                        "allow unofficial extensions",
                        ConstFlags1
                    },
                    {
                        -2,
                        "experimental",
                        "allow non-standardized experimental variants",
                        ConstFlags1
                    }
                }));
            // The levels match f_strict exactly, but the two are independent settings, and setting
            // one leaves the other untouched.
            definitions.Add(new OptionDefEnum("strict", "how strictly to follow the standards", 0, ConstFlags1,
                int.MinValue, int.MaxValue, null, new EnumValueCollection {
                    {
                        2,
                        "very",
                        "strictly conform to a older more strict version of the spec or reference software",
                        ConstFlags1
                    },
                    {
                        1,
                        "strict",
                        "strictly conform to all the things in the spec no matter what the consequences",
                        ConstFlags1
                    },
                    {
                        0,
                        "normal",
                        null,
                        ConstFlags1
                    },
                    {
                        -1,
                        "unofficial",
                        "allow unofficial extensions",
                        ConstFlags1
                    },
                    {
                        -2,
                        "experimental",
                        "allow non-standardized experimental variants",
                        ConstFlags1
                    }
                }));
            // The count is in packets, not bytes. The default is 50, and 0 is the lowest accepted
            // value.
            definitions.Add(new OptionDefInt("max_ts_probe",
                "maximum number of packets to read while waiting for the first timestamp", 50, ConstFlags2, 0,
                int.MaxValue));
            // String definitions here default to null, so nothing is set until a caller assigns a
            // value.
            definitions.Add(new OptionDefString("dump_separator", "set information dump field separator", null,
                ConstFlags1));
            // Each list is held as one string, and this class neither splits nor validates it.
            definitions.Add(new OptionDefString("codec_whitelist", "List of decoders that are allowed to be used",
                null, ConstFlags2));
            definitions.Add(new OptionDefString("format_whitelist", "List of demuxers that are allowed to be used",
                null, ConstFlags2));
            // The whitelist and the blacklist are separate keys, so both can be set at once.
            definitions.Add(new OptionDefString("protocol_whitelist", "List of protocols that are allowed to be used",
                null, ConstFlags2));
            definitions.Add(new OptionDefString("protocol_blacklist",
                "List of protocols that are not allowed to be used", null, ConstFlags2));
            // The default is 1000 streams and the minimum is 0.
            definitions.Add(new OptionDefInt("max_streams", "maximum number of streams", 1000, ConstFlags2, 0,
                int.MaxValue));
            // From here on the definitions use ConstFlags3 and its related constants instead of
            // ConstFlags1 or ConstFlags2. Their descriptions also carry an argument hint in
            // brackets, such as [fmt].
            definitions.Add(new OptionDefString("f", "force format [fmt]", null, ConstFlags3));
            // Durations here have no default and no bounds, because all three TimeSpan? arguments
            // are empty. Any TimeSpan, negative ones included, is accepted without a range check
            // from this class.
            definitions.Add(new OptionDefDuration("t", "record or transcode 'time' seconds of audio/video [time]",
                new TimeSpan?(), ConstFlags3, new TimeSpan?(), new TimeSpan?()));
            definitions.Add(new OptionDefDuration("to", "record or transcode stop time [time_stop]",
                new TimeSpan?(), ConstFlags3, new TimeSpan?(), new TimeSpan?()));
            // For example, starting 90 seconds into the input is ss = TimeSpan.FromSeconds(90).
            definitions.Add(new OptionDefDuration("ss", "set the start time offset [time_off]", new TimeSpan?(),
                ConstFlags3, new TimeSpan?(), new TimeSpan?()));
            // This offset counts back from the end of the input rather than forward from its
            // start.
            definitions.Add(new OptionDefDuration("sseof", "set the start time offset relative to EOF [time_off]",
                new TimeSpan?(), ConstFlags3, new TimeSpan?(), new TimeSpan?()));
            // Void options take no argument and have no default. Their properties are plain bool,
            // so a switch that was never set cannot be told apart from one set to false.
            definitions.Add(new OptionDefVoid("seek_timestamp", "enable/disable seeking by timestamp with -ss",
                new bool?(), null, ConstFlags4));
            definitions.Add(new OptionDefVoid("vn", "disable video", new bool?(), null, ConstFlags4));
            // The description reserves "copy" as the value that keeps the stream as it is. Any
            // other string is passed on as a codec name, unchecked by this class.
            definitions.Add(new OptionDefString("vcodec", "force video codec ('copy' to copy stream) [codec]", null,
                ConstFlags5));
            definitions.Add(new OptionDefVoid("an", "disable audio", new bool?(), null, ConstFlags4));
            definitions.Add(new OptionDefString("acodec", "force audio codec ('copy' to copy stream) [codec]", null,
                ConstFlags6));
            definitions.Add(new OptionDefVoid("sn", "disable subtitle", new bool?(), null, ConstFlags4));
            definitions.Add(new OptionDefString("scodec", "force subtitle codec ('copy' to copy stream) [codec]",
                null, ConstFlags7));
            definitions.Add(new OptionDefVoid("dn", "disable data", new bool?(), null, ConstFlags4));
            // skip_interval, skip_list, accurate_seek, itsoffset, stream_loop, thread_queue_size
            // and dcodec all share ConstFlags8.
            definitions.Add(new OptionDefDuration("skip_interval", "interval to skip after each packet read",
                new TimeSpan?(), ConstFlags8, new TimeSpan?(), new TimeSpan?()));
            definitions.Add(new OptionDefString("skip_list", "comma-separated list of skip points", null,
                ConstFlags8));
            // Unlike the Void switches nearby, this is a nullable bool with no default. It can be
            // explicitly true, explicitly false, or unset.
            definitions.Add(new OptionDefBool("accurate_seek", "enable/disable accurate seeking with -ss",
                new bool?(), null, ConstFlags8));
            definitions.Add(new OptionDefDuration("itsoffset", "set the input ts offset [time_off]",
                new TimeSpan?(), ConstFlags8, new TimeSpan?(), new TimeSpan?()));
            definitions.Add(new OptionDefVoid("re", "read input at native frame rate", new bool?(), null,
                ConstFlags4));
            definitions.Add(new OptionDefVoid("bitexact", "bitexact mode", new bool?(), null, ConstFlags4));
            // This has no default and no bounds, so the class accepts any int, including
            // negatives.
            definitions.Add(new OptionDefInt("stream_loop",
                "set number of times input stream shall be looped [loop count]", new int?(), ConstFlags8,
                new int?(), new int?()));
            // The count is in packets, and like stream_loop it has no default or bounds here.
            definitions.Add(new OptionDefInt("thread_queue_size",
                "set the maximum number of queued packets from the demuxer", new int?(), ConstFlags8, new int?(),
                new int?()));
            definitions.Add(new OptionDefVoid("find_stream_info",
                "read and decode the streams to fill missing information with heuristics", new bool?(), null,
                ConstFlags4));
            // vtag and channel_layout each use their own flag constant, ConstFlags9 and
            // ConstFlags10.
            definitions.Add(new OptionDefString("vtag", "force video tag/fourcc [fourcc/tag]", null, ConstFlags9));
            definitions.Add(new OptionDefString("channel_layout", "set channel layout [layout]", null,
                ConstFlags10));
            definitions.Add(new OptionDefString("dcodec", "force data codec ('copy' to copy stream) [codec]", null,
                ConstFlags8));
            // The collection is published only after every definition has been added, so
            // OptionDefinitions is never seen half filled.
            OptionDefinitions = definitions;
        }

        /// <summary>
        /// Every instance shares the one static definition collection and differs only in the
        /// values it stores. Anything added to that collection later applies to all instances at
        /// once.
        /// </summary>
        public OptionsInput() : base(OptionDefinitions, null)
        {
        }

        /// <summary>
        /// This is a get-only static property, so it can be assigned only in the static constructor
        /// above.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///     avioflags
        /// </summary>
        /// <remarks>
        ///     <para>Set I/O operation flags. type flags</para>
        /// </remarks>
        [Description("The avioflags")]
        [DefaultValue(null)]
        public avioflagsEnum? avioflags
        {
            // The setting is stored as text in the Flags collection and turned back into
            // avioflagsEnum on every read. The enum member names must therefore stay identical to
            // the value names registered in the static constructor. The FlagValueCollection
            // entries there carry names but no numbers, so the numbers live only on the enum
            // (direct = 1).
            get => FlagsConverter.ParseAsFlags<avioflagsEnum>(base.Flags["avioflags"]);
            set => base.Flags["avioflags"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        ///     probesize
        /// </summary>
        /// <remarks>
        ///     <para>set probing size type int64_t (min: 32, max: 9223372036854775807) (default 5000000)</para>
        /// </remarks>
        [Description("Set probing size")]
        [DefaultValue(5000000)]
        public long? probesize
        {
            // The DefaultValue attribute above repeats the definition's default of 5000000, so a
            // changed default must be edited in both places.
            get => base.Int64["probesize"];
            set => base.Int64["probesize"] = value;
        }

        /// <summary>
        ///     formatprobesize
        /// </summary>
        /// <remarks>
        ///     <para>number of bytes to probe file format type int (min: 0) (default 1048576)</para>
        /// </remarks>
        [Description("Number of bytes to probe file format")]
        [DefaultValue(1048576)]
        public int? formatprobesize
        {
            // A null here means the value is unset. The definition's default of 1048576 is kept
            // separately from this stored value.
            get => base.Int["formatprobesize"];
            set => base.Int["formatprobesize"] = value;
        }

        /// <summary>
        ///     fflags
        /// </summary>
        /// <remarks>
        ///     <para>Set format flags type flags</para>
        /// </remarks>
        [Description("The fflags")]
        [DefaultValue(null)]
        public fflagsEnum? fflags
        {
            // Like avioflags, this converts between fflagsEnum and text on every access. A
            // combined value is built from bits, e.g. genpts | igndts = 2 + 16 = 18.
            get => FlagsConverter.ParseAsFlags<fflagsEnum>(base.Flags["fflags"]);
            set => base.Flags["fflags"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        ///     seek2any
        /// </summary>
        /// <remarks>
        ///     <para>allow seeking to non-keyframes on demuxer level when supported type boolean (default false)</para>
        /// </remarks>
        [Description("Allow seeking to non-keyframes on demuxer level when supported")]
        [DefaultValue(false)]
        public bool? seek2any
        {
            get => base.Bool["seek2any"];
            set => base.Bool["seek2any"] = value;
        }

        /// <summary>
        ///     analyzeduration
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         specify how many microseconds are analyzed to probe the input
        ///         type int64_t (min: 0, max: 9223372036854775807) (default 0)
        ///     </para>
        /// </remarks>
        [Description("Specify how many microseconds are analyzed to probe the input")]
        [DefaultValue(0)]
        public long? analyzeduration
        {
            // This reads and writes the Int64 collection, so values beyond int range fit, up to
            // long.MaxValue microseconds.
            get => base.Int64["analyzeduration"];
            set => base.Int64["analyzeduration"] = value;
        }

        /// <summary>
        ///     cryptokey
        /// </summary>
        /// <remarks>
        ///     <para>decryption key type binary</para>
        /// </remarks>
        [Description("Decryption key")]
        public string cryptokey
        {
            // The key goes through the Binary collection under the same name the static
            // constructor registered.
            get => base.Binary["cryptokey"];
            set => base.Binary["cryptokey"] = value;
        }

        /// <summary>
        ///     indexmem
        /// </summary>
        /// <remarks>
        ///     <para>max memory used for timestamp index (per stream) type int (min: 0, max: 2147483647) (default 1048576)</para>
        /// </remarks>
        [Description("Max memory used for timestamp index (per stream)")]
        [DefaultValue(1048576)]
        public int? indexmem
        {
            get => base.Int["indexmem"];
            set => base.Int["indexmem"] = value;
        }

        /// <summary>
        ///     rtbufsize
        /// </summary>
        /// <remarks>
        ///     <para>max memory used for buffering real-time frames type int (min: 0, max: 2147483647) (default 3041280)</para>
        /// </remarks>
        [Description("Max memory used for buffering real-time frames")]
        [DefaultValue(3041280)]
        public int? rtbufsize
        {
            get => base.Int["rtbufsize"];
            set => base.Int["rtbufsize"] = value;
        }

        /// <summary>
        ///     fdebug
        /// </summary>
        /// <remarks>
        ///     <para>print specific debug info type flags</para>
        /// </remarks>
        [Description("Print specific debug info")]
        [DefaultValue(null)]
        public fdebugEnum? fdebug
        {
            get => FlagsConverter.ParseAsFlags<fdebugEnum>(base.Flags["fdebug"]);
            set => base.Flags["fdebug"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        ///     max_delay
        /// </summary>
        /// <remarks>
        ///     <para>maximum muxing or demuxing delay in microseconds type int (min: -1, max: 2147483647) (default -1)</para>
        /// </remarks>
        [Description("Maximum muxing or demuxing delay in microseconds")]
        [DefaultValue(-1)]
        public int? max_delay
        {
            // Because the accepted floor is -1 and the default is -1, any smaller number falls
            // outside the definition's range.
            get => base.Int["max_delay"];
            set => base.Int["max_delay"] = value;
        }

        /// <summary>
        ///     fpsprobesize
        /// </summary>
        /// <remarks>
        ///     <para>number of frames used to probe fps type int (min: -1) (default -1)</para>
        /// </remarks>
        [Description("Number of frames used to probe fps")]
        [DefaultValue(-1)]
        public int? fpsprobesize
        {
            get => base.Int["fpsprobesize"];
            set => base.Int["fpsprobesize"] = value;
        }

        /// <summary>
        ///     f_err_detect
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         set error detection flags (deprecated; use err_detect, save via avconv) type flags
        ///     </para>
        /// </remarks>
        [Description("Set error detection flags (deprecated; use err_detect, save via avconv)")]
        [DefaultValue(null)]
        public f_err_detectEnum? f_err_detect
        {
            // The deprecated flags convert through f_err_detectEnum, a separate type from
            // err_detectEnum even though the bit values are equal.
            get => FlagsConverter.ParseAsFlags<f_err_detectEnum>(base.Flags["f_err_detect"]);
            set => base.Flags["f_err_detect"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        ///     err_detect
        /// </summary>
        /// <remarks>
        ///     <para>set error detection flags type flags</para>
        /// </remarks>
        [Description("Set error detection flags")]
        [DefaultValue(null)]
        public err_detectEnum? err_detect
        {
            // err_detectEnum and f_err_detectEnum share numbers but not a type, so moving a value
            // between the two properties needs a cast.
            get => FlagsConverter.ParseAsFlags<err_detectEnum>(base.Flags["err_detect"]);
            set => base.Flags["err_detect"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        ///     use_wallclock_as_timestamps
        /// </summary>
        /// <remarks>
        ///     <para>use wallclock as timestamps type boolean (default false)</para>
        /// </remarks>
        [Description("Use wallclock as timestamps")]
        [DefaultValue(false)]
        public bool? use_wallclock_as_timestamps
        {
            get => base.Bool["use_wallclock_as_timestamps"];
            set => base.Bool["use_wallclock_as_timestamps"] = value;
        }

        /// <summary>
        ///     skip_initial_bytes
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         set number of bytes to skip before reading header and frames type int64_t (min: 0, max: 9223372036854775807)
        ///         (default 0)
        ///     </para>
        /// </remarks>
        [Description("Set number of bytes to skip before reading header and frames")]
        [DefaultValue(0)]
        public long? skip_initial_bytes
        {
            get => base.Int64["skip_initial_bytes"];
            set => base.Int64["skip_initial_bytes"] = value;
        }

        /// <summary>
        ///     correct_ts_overflow
        /// </summary>
        /// <remarks>
        ///     <para>correct single timestamp overflows type boolean (default true)</para>
        /// </remarks>
        [Description("Correct single timestamp overflows")]
        [DefaultValue(true)]
        public bool? correct_ts_overflow
        {
            get => base.Bool["correct_ts_overflow"];
            set => base.Bool["correct_ts_overflow"] = value;
        }

        /// <summary>
        ///     f_strict
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         how strictly to follow the standards (deprecated; use strict, save via avconv) type enum (min: -2147483648,
        ///         max: 2147483647) (default 0) - normal (0) - strict (1) - Strictly conform to all the things in
        ///         the spec no matter what the consequences - very (2) - Strictly conform to a older more strict version of
        ///         the spec or reference software - unofficial (-1) - Allow unofficial extensions - experimental
        ///         (-2) - Allow non-standardized experimental variants
        ///     </para>
        /// </remarks>
        [Description("How strictly to follow the standards (deprecated; use strict, save via avconv)")]
        [DefaultValue(0)]
        public f_strictEnum? f_strict
        {
            // Casting int? to f_strictEnum? keeps null as null and checks no range. A stored 3,
            // which the definition's int.MinValue to int.MaxValue range allows, reads back as
            // (f_strictEnum)3 with no named member.
            get => (f_strictEnum?) base.Int["f_strict"];
            // Writing casts the enum back to the int the definition expects, and null passes
            // through as null.
            set => base.Int["f_strict"] = (int?) value;
        }

        /// <summary>
        ///     strict
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         how strictly to follow the standards type enum (min: -2147483648, max: 2147483647) (default 0) - normal
        ///         (0) - strict (1) - Strictly conform to all the things in the spec no matter what the consequences
        ///         - very (2) - Strictly conform to a older more strict version of the spec or reference software -
        ///         unofficial (-1) - Allow unofficial extensions - experimental (-2) - Allow non-standardized
        ///         experimental variants
        ///     </para>
        /// </remarks>
        [Description("How strictly to follow the standards")]
        [DefaultValue(0)]
        public strictEnum? strict
        {
            // Same rule as f_strict: any stored int comes back cast to strictEnum, named or not.
            get => (strictEnum?) base.Int["strict"];
            set => base.Int["strict"] = (int?) value;
        }

        /// <summary>
        ///     max_ts_probe
        /// </summary>
        /// <remarks>
        ///     <para>
        ///         maximum number of packets to read while waiting for the first timestamp type int (min: 0, max: 2147483647)
        ///         (default 50)
        ///     </para>
        /// </remarks>
        [Description("Maximum number of packets to read while waiting for the first timestamp")]
        [DefaultValue(50)]
        public int? max_ts_probe
        {
            // This reads the Int collection, matching the int definition with its 0 to
            // int.MaxValue range.
            get => base.Int["max_ts_probe"];
            set => base.Int["max_ts_probe"] = value;
        }

        /// <summary>
        ///     dump_separator
        /// </summary>
        /// <remarks>
        ///     <para>set information dump field separator</para>
        /// </remarks>
        [Description("Set information dump field separator")]
        [DefaultValue(null)]
        public string dump_separator
        {
            get => base.String["dump_separator"];
            set => base.String["dump_separator"] = value;
        }

        /// <summary>
        ///     codec_whitelist
        /// </summary>
        /// <remarks>
        ///     <para>List of decoders that are allowed to be used</para>
        /// </remarks>
        [Description("List of decoders that are allowed to be used")]
        public string codec_whitelist
        {
            get => base.String["codec_whitelist"];
            set => base.String["codec_whitelist"] = value;
        }

        /// <summary>
        ///     format_whitelist
        /// </summary>
        /// <remarks>
        ///     <para>List of demuxers that are allowed to be used</para>
        /// </remarks>
        [Description("List of demuxers that are allowed to be used")]
        public string format_whitelist
        {
            get => base.String["format_whitelist"];
            set => base.String["format_whitelist"] = value;
        }

        /// <summary>
        ///     protocol_whitelist
        /// </summary>
        /// <remarks>
        ///     <para>List of protocols that are allowed to be used</para>
        /// </remarks>
        [Description("List of protocols that are allowed to be used")]
        public string protocol_whitelist
        {
            get => base.String["protocol_whitelist"];
            set => base.String["protocol_whitelist"] = value;
        }

        /// <summary>
        ///     protocol_blacklist
        /// </summary>
        /// <remarks>
        ///     <para>List of protocols that are not allowed to be used</para>
        /// </remarks>
        [Description("List of protocols that are not allowed to be used")]
        public string protocol_blacklist
        {
            get => base.String["protocol_blacklist"];
            set => base.String["protocol_blacklist"] = value;
        }

        /// <summary>
        ///     max_streams
        /// </summary>
        /// <remarks>
        ///     <para>maximum number of streams type int (min: 0, max: 2147483647) (default 1000)</para>
        /// </remarks>
        [Description("Maximum number of streams")]
        [DefaultValue(1000)]
        public int? max_streams
        {
            get => base.Int["max_streams"];
            set => base.Int["max_streams"] = value;
        }

        /// <summary>
        ///     f
        /// </summary>
        /// <remarks>
        ///     <para>Force format [fmt]</para>
        /// </remarks>
        [Description("Force format [fmt]")]
        public string f
        {
            // A null format leaves the choice open, and a name given here is passed on as text.
            get => base.String["f"];
            set => base.String["f"] = value;
        }

        /// <summary>
        ///     t
        /// </summary>
        /// <remarks>
        ///     <para>Record or transcode 'time' seconds of audio/video [time]</para>
        /// </remarks>
        [Description("Record or transcode 'time' seconds of audio/video [time]")]
        public TimeSpan? t
        {
            // A null TimeSpan means the option is unset, since the definition gives no default.
            get => base.Duration["t"];
            set => base.Duration["t"] = value;
        }

        /// <summary>
        ///     to
        /// </summary>
        /// <remarks>
        ///     <para>Record or transcode stop time [time_stop]</para>
        /// </remarks>
        [Description("Record or transcode stop time [time_stop]")]
        public TimeSpan? to
        {
            get => base.Duration["to"];
            set => base.Duration["to"] = value;
        }

        /// <summary>
        ///     ss
        /// </summary>
        /// <remarks>
        ///     <para>Set the start time offset [time_off]</para>
        /// </remarks>
        [Description("Set the start time offset [time_off]")]
        public TimeSpan? ss
        {
            get => base.Duration["ss"];
            set => base.Duration["ss"] = value;
        }

        /// <summary>
        ///     sseof
        /// </summary>
        /// <remarks>
        ///     <para>Set the start time offset relative to EOF [time_off]</para>
        /// </remarks>
        [Description("Set the start time offset relative to EOF [time_off]")]
        public TimeSpan? sseof
        {
            get => base.Duration["sseof"];
            set => base.Duration["sseof"] = value;
        }

        /// <summary>
        ///     seek_timestamp
        /// </summary>
        /// <remarks>
        ///     <para>Enable/disable seeking by timestamp with -ss</para>
        /// </remarks>
        [Description("Enable/disable seeking by timestamp with -ss")]
        public bool seek_timestamp
        {
            // The getter returns a plain bool, so an option never set reads the same as one set to
            // false.
            get => base.Void["seek_timestamp"];
            set => base.Void["seek_timestamp"] = value;
        }

        /// <summary>
        ///     vn
        /// </summary>
        /// <remarks>
        ///     <para>Disable video</para>
        /// </remarks>
        [Description("Disable video")]
        public bool vn
        {
            get => base.Void["vn"];
            set => base.Void["vn"] = value;
        }

        /// <summary>
        ///     vcodec
        /// </summary>
        /// <remarks>
        ///     <para>Force video codec ('copy' to copy stream) [codec]</para>
        /// </remarks>
        [Description("Force video codec ('copy' to copy stream) [codec]")]
        public string vcodec
        {
            // This stores the codec name as given, including the literal "copy".
            get => base.String["vcodec"];
            set => base.String["vcodec"] = value;
        }

        /// <summary>
        ///     an
        /// </summary>
        /// <remarks>
        ///     <para>Disable audio</para>
        /// </remarks>
        [Description("Disable audio")]
        public bool an
        {
            get => base.Void["an"];
            set => base.Void["an"] = value;
        }

        /// <summary>
        ///     acodec
        /// </summary>
        /// <remarks>
        ///     <para>Force audio codec ('copy' to copy stream) [codec]</para>
        /// </remarks>
        [Description("Force audio codec ('copy' to copy stream) [codec]")]
        public string acodec
        {
            get => base.String["acodec"];
            set => base.String["acodec"] = value;
        }

        /// <summary>
        ///     sn
        /// </summary>
        /// <remarks>
        ///     <para>Disable subtitle</para>
        /// </remarks>
        [Description("Disable subtitle")]
        public bool sn
        {
            get => base.Void["sn"];
            set => base.Void["sn"] = value;
        }

        /// <summary>
        ///     scodec
        /// </summary>
        /// <remarks>
        ///     <para>Force subtitle codec ('copy' to copy stream) [codec]</para>
        /// </remarks>
        [Description("Force subtitle codec ('copy' to copy stream) [codec]")]
        public string scodec
        {
            get => base.String["scodec"];
            set => base.String["scodec"] = value;
        }

        /// <summary>
        ///     dn
        /// </summary>
        /// <remarks>
        ///     <para>Disable data</para>
        /// </remarks>
        [Description("Disable data")]
        public bool dn
        {
            get => base.Void["dn"];
            set => base.Void["dn"] = value;
        }

        /// <summary>
        ///     skip_interval
        /// </summary>
        /// <remarks>
        ///     <para>Interval to skip after each packet read</para>
        /// </remarks>
        [Description("Interval to skip after each packet read")]
        public TimeSpan? skip_interval
        {
            get => base.Duration["skip_interval"];
            set => base.Duration["skip_interval"] = value;
        }

        /// <summary>
        ///     skip_list
        /// </summary>
        /// <remarks>
        ///     <para>Comma-separated list of skip points</para>
        /// </remarks>
        [Description("Comma-separated list of skip points")]
        public string skip_list
        {
            get => base.String["skip_list"];
            set => base.String["skip_list"] = value;
        }

        /// <summary>
        ///     accurate_seek
        /// </summary>
        /// <remarks>
        ///     <para>Enable/disable accurate seeking with -ss</para>
        /// </remarks>
        [Description("Enable/disable accurate seeking with -ss")]
        public bool? accurate_seek
        {
            get => base.Bool["accurate_seek"];
            set => base.Bool["accurate_seek"] = value;
        }

        /// <summary>
        ///     itsoffset
        /// </summary>
        /// <remarks>
        ///     <para>Set the input ts offset [time_off]</para>
        /// </remarks>
        [Description("Set the input ts offset [time_off]")]
        public TimeSpan? itsoffset
        {
            get => base.Duration["itsoffset"];
            set => base.Duration["itsoffset"] = value;
        }

        /// <summary>
        ///     re
        /// </summary>
        /// <remarks>
        ///     <para>Read input at native frame rate</para>
        /// </remarks>
        [Description("Read input at native frame rate")]
        public bool re
        {
            get => base.Void["re"];
            set => base.Void["re"] = value;
        }

        /// <summary>
        ///     bitexact
        /// </summary>
        /// <remarks>
        ///     <para>Bitexact mode</para>
        /// </remarks>
        [Description("Bitexact mode")]
        public bool bitexact
        {
            get => base.Void["bitexact"];
            set => base.Void["bitexact"] = value;
        }

        /// <summary>
        ///     stream_loop
        /// </summary>
        /// <remarks>
        ///     <para>Set number of times input stream shall be looped [loop count]</para>
        /// </remarks>
        [Description("Set number of times input stream shall be looped [loop count]")]
        public int? stream_loop
        {
            // The loop count is stored as a nullable int, where null means unset and any other int
            // is kept as given.
            get => base.Int["stream_loop"];
            set => base.Int["stream_loop"] = value;
        }

        /// <summary>
        ///     thread_queue_size
        /// </summary>
        /// <remarks>
        ///     <para>Set the maximum number of queued packets from the demuxer</para>
        /// </remarks>
        [Description("Set the maximum number of queued packets from the demuxer")]
        public int? thread_queue_size
        {
            get => base.Int["thread_queue_size"];
            set => base.Int["thread_queue_size"] = value;
        }

        /// <summary>
        ///     find_stream_info
        /// </summary>
        /// <remarks>
        ///     <para>Read and decode the streams to fill missing information with heuristics</para>
        /// </remarks>
        [Description("Read and decode the streams to fill missing information with heuristics")]
        public bool find_stream_info
        {
            get => base.Void["find_stream_info"];
            set => base.Void["find_stream_info"] = value;
        }

        /// <summary>
        ///     vtag
        /// </summary>
        /// <remarks>
        ///     <para>Force video tag/fourcc [fourcc/tag]</para>
        /// </remarks>
        [Description("Force video tag/fourcc [fourcc/tag]")]
        public string vtag
        {
            get => base.String["vtag"];
            set => base.String["vtag"] = value;
        }

        /// <summary>
        ///     channel_layout
        /// </summary>
        /// <remarks>
        ///     <para>Set channel layout [layout]</para>
        /// </remarks>
        [Description("Set channel layout [layout]")]
        public string channel_layout
        {
            get => base.String["channel_layout"];
            set => base.String["channel_layout"] = value;
        }

        /// <summary>
        ///     dcodec
        /// </summary>
        /// <remarks>
        ///     <para>Force data codec ('copy' to copy stream) [codec]</para>
        /// </remarks>
        [Description("Force data codec ('copy' to copy stream) [codec]")]
        public string dcodec
        {
            // dcodec sits in the ConstFlags8 group, unlike vcodec, acodec and scodec, which each
            // have their own constant.
            get => base.String["dcodec"];
            set => base.String["dcodec"] = value;
        }

        // ReSharper disable once InconsistentNaming
        /// <summary>
        ///     The avioflags
        /// </summary>
        [Flags]
        public enum avioflagsEnum
        {
            /// <summary>
            ///     No flag is set
            /// </summary>
            [Description("No flag is set")] none = 0,

            /// <summary>
            ///     Reduce buffering
            /// </summary>
            [Description("Reduce buffering")] direct = 1
        }

        // ReSharper disable once InconsistentNaming
        /// <summary>
        ///     The err_detect
        /// </summary>
        [Flags]
        public enum err_detectEnum
        {
            /// <summary>
            ///     No flag is set
            /// </summary>
            [Description("No flag is set")] none = 0,

            /// <summary>
            ///     Verify embedded CRCs
            /// </summary>
            [Description("Verify embedded CRCs")] crccheck = 1,

            /// <summary>
            ///     Detect bitstream specification deviations
            /// </summary>
            [Description("Detect bitstream specification deviations")] bitstream = 2,

            /// <summary>
            ///     Detect improper bitstream length
            /// </summary>
            [Description("Detect improper bitstream length")] buffer = 4,

            /// <summary>
            ///     Abort decoding on minor error detection
            /// </summary>
            [Description("Abort decoding on minor error detection")] explode = 8,

            /// <summary>
            ///     Ignore errors
            /// </summary>
            [Description("Ignore errors")] ignore_err = 16,

            /// <summary>
            ///     Consider things that violate the spec, are fast to check and have not been seen in the wild as errors
            /// </summary>
            [Description(
                "Consider things that violate the spec, are fast to check and have not been seen in the wild as errors")]
            careful = 32,

            /// <summary>
            ///     Consider all spec non compliancies as errors
            /// </summary>
            [Description("Consider all spec non compliancies as errors")] compliant = 64,

            /// <summary>
            ///     Consider things that a sane encoder shouldn't do as an error
            /// </summary>
            [Description("Consider things that a sane encoder shouldn't do as an error")] aggressive = 128
        }

        // ReSharper disable once InconsistentNaming
        /// <summary>
        ///     The f_err_detect
        /// </summary>
        [Flags]
        public enum f_err_detectEnum
        {
            /// <summary>
            ///     No flag is set
            /// </summary>
            [Description("No flag is set")] none = 0,

            /// <summary>
            ///     Verify embedded CRCs
            /// </summary>
            [Description("Verify embedded CRCs")] crccheck = 1,

            /// <summary>
            ///     Detect bitstream specification deviations
            /// </summary>
            [Description("Detect bitstream specification deviations")] bitstream = 2,

            /// <summary>
            ///     Detect improper bitstream length
            /// </summary>
            [Description("Detect improper bitstream length")] buffer = 4,

            /// <summary>
            ///     Abort decoding on minor error detection
            /// </summary>
            [Description("Abort decoding on minor error detection")] explode = 8,

            /// <summary>
            ///     Ignore errors
            /// </summary>
            [Description("Ignore errors")] ignore_err = 16,

            /// <summary>
            ///     Consider things that violate the spec, are fast to check and have not been seen in the wild as errors
            /// </summary>
            [Description(
                "Consider things that violate the spec, are fast to check and have not been seen in the wild as errors")]
            careful = 32,

            /// <summary>
            ///     Consider all spec non compliancies as errors
            /// </summary>
            [Description("Consider all spec non compliancies as errors")] compliant = 64,

            /// <summary>
            ///     Consider things that a sane encoder shouldn't do as an error
            /// </summary>
            [Description("Consider things that a sane encoder shouldn't do as an error")] aggressive = 128
        }

        // ReSharper disable once InconsistentNaming
        /// <summary>
        ///     The f_strict
        /// </summary>
        public enum f_strictEnum
        {
            /// <summary>
            ///     Strictly conform to a older more strict version of the spec or reference software
            /// </summary>
            [Description(
                "Strictly conform to a older more strict version of the spec or reference software")]
            very = 2,

            /// <summary>
            ///     Strictly conform to all the things in the spec no matter what the consequences
            /// </summary>
            [Description("Strictly conform to all the things in the spec no matter what the consequences")]
            strict = 1,

            /// <summary>
            ///     The normal value
            /// </summary>
            [Description("The normal value")] normal = 0,

            /// <summary>
            ///     Allow unofficial extensions
            /// </summary>
            [Description("Allow unofficial extensions")]
            unofficial = -1,

            /// <summary>
            ///     Allow non-standardized experimental variants
            /// </summary>
            [Description("Allow non-standardized experimental variants")]
            experimental = -2
        }

        // ReSharper disable once InconsistentNaming
        /// <summary>
        ///     The fdebug
        /// </summary>
        [Flags]
        public enum fdebugEnum
        {
            /// <summary>
            ///     No flag is set
            /// </summary>
            [Description("No flag is set")] none = 0,

            /// <summary>
            ///     The ts value
            /// </summary>
            [Description("The ts value")] ts = 1
        }

        // ReSharper disable once InconsistentNaming
        /// <summary>
        ///     The fflags
        /// </summary>
        [Flags]
        public enum fflagsEnum
        {
            /// <summary>
            ///     No flag is set
            /// </summary>
            [Description("No flag is set")] none = 0,

            /// <summary>
            ///     Ignore index
            /// </summary>
            [Description("Ignore index")] ignidx = 1,

            /// <summary>
            ///     Generate pts
            /// </summary>
            [Description("Generate pts")] genpts = 2,

            /// <summary>
            ///     Do not fill in missing values that can be exactly calculated
            /// </summary>
            [Description("Do not fill in missing values that can be exactly calculated")]
            nofillin = 4,

            /// <summary>
            ///     Disable AVParsers, this needs nofillin too
            /// </summary>
            [Description("Disable AVParsers, this needs nofillin too")]
            noparse = 8,

            /// <summary>
            ///     Ignore dts
            /// </summary>
            [Description("Ignore dts")] igndts = 16,

            /// <summary>
            ///     Discard corrupted frames
            /// </summary>
            [Description("Discard corrupted frames")] discardcorrupt = 32,

            /// <summary>
            ///     Try to interleave outputted packets by dts
            /// </summary>
            [Description("Try to interleave outputted packets by dts")]
            sortdts = 64,

            /// <summary>
            ///     Deprecated, does nothing
            /// </summary>
            [Description("Deprecated, does nothing")]
            keepside = 128,

            /// <summary>
            ///     Fast but inaccurate seeks
            /// </summary>
            [Description("Fast but inaccurate seeks")]
            fastseek = 256,

            /// <summary>
            ///     Reduce the latency introduced by optional buffering
            /// </summary>
            [Description("Reduce the latency introduced by optional buffering")]
            nobuffer = 512
        }

        /// <summary>
        ///     The strict
        /// </summary>
        public enum strictEnum
        {
            /// <summary>
            ///     Strictly conform to a older more strict version of the spec or reference software
            /// </summary>
            [Description(
                "Strictly conform to a older more strict version of the spec or reference software")]
            very = 2,

            /// <summary>
            ///     Strictly conform to all the things in the spec no matter what the consequences
            /// </summary>
            [Description("Strictly conform to all the things in the spec no matter what the consequences")]
            strict = 1,

            /// <summary>
            ///     The normal value
            /// </summary>
            [Description("The normal value")] normal = 0,

            /// <summary>
            ///     Allow unofficial extensions
            /// </summary>
            [Description("Allow unofficial extensions")]
            unofficial = -1,

            /// <summary>
            ///     Allow non-standardized experimental variants
            /// </summary>
            [Description("Allow non-standardized experimental variants")]
            experimental = -2
        }
    }
}

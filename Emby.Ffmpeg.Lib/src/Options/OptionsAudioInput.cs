namespace Emby.Ffmpeg.Lib.Options
{
    using global::System;
    using global::System.ComponentModel;
    using Emby.Ffmpeg.Common;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// The class containing the options.
    /// </summary>
    [Serializable]
    public sealed class OptionsAudioInput : BaseOptions
    {
        /// <summary>
        /// Used by the "flags" and "debug" definitions, the bitexact flag value, dump_separator and
        /// max_pixels. Changing it changes all of them at once.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles;

        /// <summary>
        /// Used for drop_changed, for every err_detect value and the err_detect option itself, for
        /// both debug values, and for lowres and refcounted_frames.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam;

        /// <summary>
        /// Used by ar, ac and channel_layout.
        /// </summary>
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam;

        /// <summary>
        /// Used by strict and all five of its enum values, and by threads and ticks_per_frame.
        /// </summary>
        private const AvOptionFlags ConstFlags4 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam;

        /// <summary>
        /// Used by request_channel_layout and request_sample_fmt, so request_channel_layout carries
        /// different flags from channel_layout.
        /// </summary>
        private const AvOptionFlags ConstFlags5 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam;

        /// <summary>
        /// Used only by codec_whitelist.
        /// </summary>
        private const AvOptionFlags ConstFlags6 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles;

        /// <summary>
        /// Zero, so "an", its only user, carries no option flags.
        /// </summary>
        private const AvOptionFlags ConstFlags7 = AvOptionFlags.None;

        /// <summary>
        /// Used only by acodec.
        /// </summary>
        private const AvOptionFlags ConstFlags8 = AvOptionFlags.AudioParam | AvOptionFlags.Runtime;

        /// <summary>
        /// Used by sample_fmt and guess_layout_max.
        /// </summary>
        private const AvOptionFlags ConstFlags9 = AvOptionFlags.AudioParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated;

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionsAudioInput"/> class.
        /// </summary>
        public OptionsAudioInput()
                : base(OptionDefinitions, null)
        {
        }

        /// <summary>
        /// The flags enum.
        /// </summary>
        [Flags]
        public enum flagsEnum
        {
            /// <summary>
            /// No flag is set.
            /// </summary>
            [Description("No flag is set")]
                none = 0,

            /// <summary>
            /// Use only bitexact functions (except (I)DCT).
            /// </summary>
            [Description("Use only bitexact functions (except (I)DCT)")]
                bitexact = 1,

            /// <summary>
            /// Drop frames whose parameters differ from first decoded frame.
            /// </summary>
            [Description("Drop frames whose parameters differ from first decoded frame")]
                drop_changed = 2
        }

        /// <summary>
        /// The err_detect enum.
        /// </summary>
        [Flags]
        public enum err_detectEnum
        {
            /// <summary>
            /// No flag is set.
            /// </summary>
            [Description("No flag is set")]
                none = 0,

            /// <summary>
            /// Verify embedded crcs.
            /// </summary>
            [Description("Verify embedded CRCs")]
                crccheck = 1,

            /// <summary>
            /// Detect bitstream specification deviations.
            /// </summary>
            [Description("Detect bitstream specification deviations")]
                bitstream = 2,

            /// <summary>
            /// Detect improper bitstream length.
            /// </summary>
            [Description("Detect improper bitstream length")]
                buffer = 4,

            /// <summary>
            /// Abort decoding on minor error detection.
            /// </summary>
            [Description("Abort decoding on minor error detection")]
                explode = 8,

            /// <summary>
            /// Ignore errors.
            /// </summary>
            [Description("Ignore errors")]
                ignore_err = 16,

            /// <summary>
            /// Consider things that violate the spec, are fast to check and have not been seen in the wild as errors.
            /// </summary>
            [Description("Consider things that violate the spec, are fast to check and have not been seen in the wild as errors")]
                careful = 32,

            /// <summary>
            /// Consider all spec non compliancies as errors.
            /// </summary>
            [Description("Consider all spec non compliancies as errors")]
                compliant = 64,

            /// <summary>
            /// Consider things that a sane encoder should not do as an error.
            /// </summary>
            [Description("Consider things that a sane encoder should not do as an error")]
                aggressive = 128
        }

        /// <summary>
        /// The strict enum.
        /// </summary>
        public enum strictEnum
        {
            /// <summary>
            /// Strictly conform to a older more strict version of the spec or reference software.
            /// </summary>
            [Description("Strictly conform to a older more strict version of the spec or reference software")]
                very = 2,

            /// <summary>
            /// Strictly conform to all the things in the spec no matter what the consequences.
            /// </summary>
            [Description("Strictly conform to all the things in the spec no matter what the consequences")]
                strict = 1,

            /// <summary>
            /// The normal.
            /// </summary>
            [Description("The normal value")]
                normal = 0,

            /// <summary>
            /// Allow unofficial extensions.
            /// </summary>
            [Description("Allow unofficial extensions")]
                unofficial = -1,

            /// <summary>
            /// Allow non-standardized experimental things.
            /// </summary>
            [Description("Allow non-standardized experimental things")]
                experimental = -2
        }

        /// <summary>
        /// The debug enum.
        /// </summary>
        [Flags]
        public enum debugEnum
        {
            /// <summary>
            /// No flag is set.
            /// </summary>
            [Description("No flag is set")]
                none = 0,

            /// <summary>
            /// Threading operations.
            /// </summary>
            [Description("Threading operations")]
                thread_ops = 1,

            /// <summary>
            /// Skip motion compensation.
            /// </summary>
            [Description("Skip motion compensation")]
                nomc = 2
        }

        /// <summary>
        /// Gets the option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new()
            {
                    new OptionDefFlags(
                            "flags",
                            string.Empty,
                            null,
                            ConstFlags1,
                            new FlagValueCollection
                            {
                                    {"bitexact", "use only bitexact functions (except (I)DCT)", ConstFlags1},
                                    {"drop_changed", "Drop frames whose parameters differ from first decoded frame", ConstFlags2}
                            }),
                    new OptionDefInt("ar", "set audio sampling rate (in Hz)", 0, ConstFlags3, 0, int.MaxValue),
                    new OptionDefInt("ac", "set number of audio channels", 0, ConstFlags3, 0, int.MaxValue),
                    new OptionDefEnum(
                        "strict",
                        "how strictly to follow the standards",
                        0,
                        ConstFlags4,
                        int.MinValue,
                        int.MaxValue,
                        null,
                        new EnumValueCollection
                        {
                                {
                                    (int)strictEnum.very,
                                    strictEnum.very.ToString(),
                                    "strictly conform to a older more strict version of the spec or reference software",
                                    ConstFlags4
                                },
                                {
                                    (int)strictEnum.strict,
                                    strictEnum.strict.ToString(),
                                    "strictly conform to all the things in the spec no matter what the consequences",
                                    ConstFlags4
                                },
                                {
                                    (int)strictEnum.normal,
                                    strictEnum.normal.ToString(),
                                    null,
                                    ConstFlags4
                                },
                                {
                                    (int)strictEnum.unofficial,
                                    strictEnum.unofficial.ToString(),
                                    "allow unofficial extensions",
                                    ConstFlags4
                                },
                                {
                                    (int)strictEnum.experimental,
                                    strictEnum.experimental.ToString(),
                                    "allow non-standardized experimental things",
                                    ConstFlags4
                                }
                        }),
                    new OptionDefFlags(
                            "err_detect",
                            "set error detection flags",
                            null,
                            ConstFlags2,
                            new FlagValueCollection
                            {
                                {"crccheck", "verify embedded CRCs", ConstFlags2},
                                {"bitstream", "detect bitstream specification deviations", ConstFlags2},
                                {"buffer", "detect improper bitstream length", ConstFlags2},
                                {"explode", "abort decoding on minor error detection", ConstFlags2},
                                {"ignore_err", "ignore errors", ConstFlags2},
                                {"careful", "consider things that violate the spec, are fast to check and have not been seen in the wild as errors", ConstFlags2},
                                {"compliant", "consider all spec non compliancies as errors", ConstFlags2},
                                {"aggressive", "consider things that a sane encoder should not do as an error", ConstFlags2}
                            }),
                    new OptionDefFlags(
                            "debug",
                            "print specific debug info",
                            null,
                            ConstFlags1,
                            new FlagValueCollection
                            {
                                {"thread_ops", "threading operations", ConstFlags2},
                                {"nomc", "skip motion compensation", ConstFlags2}
                            }),
                    new OptionDefInt("threads", "set the number of threads", null, ConstFlags4, null, null),
                    new OptionDefInt("lowres", "decode at 1= 1/2, 2=1/4, 3=1/8 resolutions", 0, ConstFlags2, 0, int.MaxValue),
                    new OptionDefUInt64("channel_layout", string.Empty, 0, ConstFlags3, 0, null),
                    new OptionDefUInt64("request_channel_layout", string.Empty, 0, ConstFlags5, 0, null),
                    new OptionDefInt("ticks_per_frame", string.Empty, 1, ConstFlags4, 1, int.MaxValue),
                    new OptionDefSampleFmt("request_sample_fmt", "sample format audio decoders should prefer", null, ConstFlags5),
                    new OptionDefBool("refcounted_frames", string.Empty, false, false.ToString(), ConstFlags2),
                    new OptionDefString("dump_separator", "set information dump field separator", null, ConstFlags1),
                    new OptionDefString("codec_whitelist", "List of decoders that are allowed to be used", null, ConstFlags6),
                    new OptionDefInt64("max_pixels", "Maximum number of pixels", 2147483647, ConstFlags1, 0, 2147483647),
                    new OptionDefVoid("an", "disable audio", null, null, ConstFlags7),
                    new OptionDefString("acodec", "force audio codec ('copy' to copy stream) [codec]", null, ConstFlags8),
                    new OptionDefString("sample_fmt", "set sample format [format]", null, ConstFlags9),
                    new OptionDefInt("guess_layout_max", "set the maximum number of channels to try to guess the channel layout", null, ConstFlags9, null, null)
            };

        #region Public Properties

        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value>
        /// The flags.
        /// </value>
        [Description("The flags")]
        [DefaultValue(null)]
        public flagsEnum? flags
        {
            // The key must match the definition name "flags". The flagsEnum member names match the
            // flag value names bitexact and drop_changed, so keep both sides in step when
            // renaming.
            get => base.Flags["flags"].ParseAsFlags<flagsEnum>();

            // Kept in the Flags bag as a string, not as a number.
            set => base.Flags["flags"] = value.ToFlagsString();
        }

        /// <summary>
        /// Gets or sets a value indicating whether ar.
        /// </summary>
        /// <value>
        /// The ar.
        /// </value>
        [Description("Set audio sampling rate (in Hz)")]
        [DefaultValue(0)]
        public int? ar
        {
            // The definition limits the sampling rate to 0..int.MaxValue in Hz, for example 48000,
            // with a default of 0.
            get => base.Int["ar"];

            set => base.Int["ar"] = value;
        }

        /// <summary>
        /// Gets or sets a value indicating ac.
        /// </summary>
        /// <value>
        /// The ac.
        /// </value>
        [Description("Set number of audio channels")]
        [DefaultValue(0)]
        public int? ac
        {
            // Same 0..int.MaxValue range and default of 0 as ar.
            get => base.Int["ac"];

            set => base.Int["ac"] = value;
        }

        /// <summary>
        /// Gets or sets a value indicating strict.
        /// </summary>
        /// <value>
        /// The strict.
        /// </value>
        [Description("How strictly to follow the standards")]
        [DefaultValue(0)]
        public strictEnum? strict
        {
            // The cast does not check the stored number against strictEnum. The definition accepts
            // int.MinValue..int.MaxValue, so a stored 5 reads back as an unnamed strictEnum value
            // of 5.
            get => (strictEnum?)base.Int["strict"];

            // Stored as the plain int, so experimental becomes -2 and unofficial -1, and a null
            // stays null.
            set => base.Int["strict"] = (int?)value;
        }

        /// <summary>
        /// Gets or sets a value indicating err_detect.
        /// </summary>
        /// <value>
        /// The err_detect.
        /// </value>
        [Description("Set error detection flags")]
        [DefaultValue(null)]
        public err_detectEnum? err_detect
        {
            // err_detectEnum uses one bit per member, from 1 to 128, and its names match the eight
            // listed in the definition. A combination such as crccheck|buffer is 5.
            get => base.Flags["err_detect"].ParseAsFlags<err_detectEnum>();

            set => base.Flags["err_detect"] = value.ToFlagsString();
        }

        /// <summary>
        /// Gets or sets debug.
        /// </summary>
        /// <value>
        /// The debug.
        /// </value>
        [Description("Print specific debug info")]
        [DefaultValue(null)]
        public debugEnum? debug
        {
            // debugEnum has only thread_ops (1) and nomc (2), the two values the definition lists.
            get => base.Flags["debug"].ParseAsFlags<debugEnum>();

            set => base.Flags["debug"] = value.ToFlagsString();
        }

        /// <summary>
        /// Gets or sets the threads.
        /// </summary>
        /// <value>
        /// The threads.
        /// </value>
        [Description("Set the number of threads")]
        public int? threads
        {
            // The definition gives threads no default and no bounds, and the property likewise has
            // no DefaultValue attribute.
            get => base.Int["threads"];

            set => base.Int["threads"] = value;
        }

        /// <summary>
        /// Gets or sets a value indicating lowres.
        /// </summary>
        /// <value>
        /// The lowres.
        /// </value>
        [Description("Decode at 1= 1/2, 2=1/4, 3=1/8 resolutions")]
        [DefaultValue(0)]
        public int? lowres
        {
            // Each step halves the resolution: 1 gives 1/2, 2 gives 1/4 and 3 gives 1/8. The
            // definition allows 0..int.MaxValue, with a default of 0.
            get => base.Int["lowres"];

            set => base.Int["lowres"] = value;
        }

        /// <summary>
        /// Gets or sets the channel layout.
        /// </summary>
        /// <value>
        /// The channel layout.
        /// </value>
        [Description("The channel_layout")]
        [DefaultValue(0)]
        public ulong? channel_layout
        {
            // Unsigned 64-bit value with a minimum of 0, no upper bound and a default of 0.
            get => base.Uint64["channel_layout"];

            set => base.Uint64["channel_layout"] = value;
        }

        /// <summary>
        /// Gets or sets the channel layout.
        /// </summary>
        /// <value>
        /// The channel layout.
        /// </value>
        [Description("The request_channel_layout")]
        [DefaultValue(0)]
        public ulong? request_channel_layout
        {
            // Same range and default as channel_layout, but defined with ConstFlags5 instead of
            // ConstFlags3.
            get => base.Uint64["request_channel_layout"];

            set => base.Uint64["request_channel_layout"] = value;
        }

        /// <summary>
        /// Gets or sets the ticks_per_frame
        /// </summary>
        /// <value>
        /// The ticks_per_frame
        /// </value>
        [Description("The ticks_per_frame")]
        [DefaultValue(1)]
        public int? ticks_per_frame
        {
            // The minimum and the default are both 1, so 0 falls outside the defined range.
            get => base.Int["ticks_per_frame"];

            set => base.Int["ticks_per_frame"] = value;
        }

        /// <summary>
        /// Gets or sets the request_sample_fmt
        /// </summary>
        /// <value>
        /// The request_sample_fmt
        /// </value>
        [Description("Sample format audio decoders should prefer")]
        public SampleFormats? request_sample_fmt
        {
            // Typed as SampleFormats, unlike sample_fmt, which takes a string.
            get => base.SampleFmt["request_sample_fmt"];

            set => base.SampleFmt["request_sample_fmt"] = value;
        }

        /// <summary>
        /// Gets or sets the refcounted_frames
        /// </summary>
        /// <value>
        /// The refcounted_frames
        /// </value>
        [Description("The refcounted_frames")]
        [DefaultValue(false)]
        public bool? refcounted_frames
        {
            // The definition default is false, with its string form "False" taken from
            // bool.ToString().
            get => base.Bool["refcounted_frames"];

            set => base.Bool["refcounted_frames"] = value;
        }

        /// <summary>
        /// Gets or sets the dump_separator
        /// </summary>
        /// <value>
        /// The dump_separator
        /// </value>
        [Description("Set information dump field separator")]
        public string dump_separator
        {
            // The definition gives no default.
            get => base.String["dump_separator"];

            set => base.String["dump_separator"] = value;
        }

        /// <summary>
        /// Gets or sets the codec_whitelist
        /// </summary>
        /// <value>
        /// The codec_whitelist
        /// </value>
        [Description("List of decoders that are allowed to be used")]
        public string codec_whitelist
        {
            // Held as a single string. The definition gives no default.
            get => base.String["codec_whitelist"];

            set => base.String["codec_whitelist"] = value;
        }

        /// <summary>
        /// Gets or sets the max_pixels.
        /// </summary>
        /// <value>
        /// The max_pixels
        /// </value>
        [Description("Maximum number of pixels")]
        [DefaultValue(2147483647)]
        public long? max_pixels
        {
            // Stored as long, but the default and the upper bound are both 2147483647, which
            // equals int.MaxValue. The range starts at 0.
            get => base.Int64["max_pixels"];

            set => base.Int64["max_pixels"] = value;
        }

        #endregion

        #region Audio Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether to disable audio.
        /// </summary>
        [Description("Disable audio")]
        public bool an
        {
            // A non-nullable bool backed by the Void bag. The "an" definition takes no value.
            get => Void["an"];

            set => Void["an"] = value;
        }

        /// <summary>
        /// Gets or sets acodec.
        /// </summary>
        [Description("Force audio codec ('copy' to copy stream) [codec]")]
        public string acodec
        {
            // Free text. The help text names 'copy' to copy the stream rather than pick a codec.
            get => String["acodec"];

            set => String["acodec"] = value;
        }

        /// <summary>
        /// Gets or sets sample_fmt.
        /// </summary>
        [Description("Set sample format [format]")]
        public string sample_fmt
        {
            // String form, unlike the typed request_sample_fmt. It shares ConstFlags9 with
            // guess_layout_max.
            get => String["sample_fmt"];

            set => String["sample_fmt"] = value;
        }

        /// <summary>
        /// Gets or sets guess_layout_max.
        /// </summary>
        [Description("Set the maximum number of channels to try to guess the channel layout")]
        public int? guess_layout_max
        {
            // The definition gives no default and no bounds.
            get => base.Int["guess_layout_max"];

            set => base.Int["guess_layout_max"] = value;
        }

        #endregion
    }
}

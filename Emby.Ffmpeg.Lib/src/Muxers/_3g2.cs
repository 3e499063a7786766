#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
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
    /// 3GP2 (3GPP2 file format) muxer
    /// </summary>
    [Serializable]
    public sealed class _3g2: MuxerBase
    {
        #region Internal Types
        /// <summary>
        /// MOV muxer flags
        /// </summary>
        [Flags]
        public enum movflagsEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// Add RTP hint tracks
            /// </summary>
            [Description("Add RTP hint tracks")]
            rtphint = 1,

            /// <summary>
            /// Make the initial moov atom empty
            /// </summary>
            [Description("Make the initial moov atom empty")]
            empty_moov = 2,

            /// <summary>
            /// Fragment at video keyframes
            /// </summary>
            [Description("Fragment at video keyframes")]
            frag_keyframe = 4,

            /// <summary>
            /// Fragment at every frame
            /// </summary>
            [Description("Fragment at every frame")]
            frag_every_frame = 8,

            /// <summary>
            /// Write separate moof/mdat atoms for each track
            /// </summary>
            [Description("Write separate moof/mdat atoms for each track")]
            separate_moof = 16,

            /// <summary>
            /// Flush fragments on caller requests
            /// </summary>
            [Description("Flush fragments on caller requests")]
            frag_custom = 32,

            /// <summary>
            /// Create a live smooth streaming feed (for pushing to a publishing point)
            /// </summary>
            [Description("Create a live smooth streaming feed (for pushing to a publishing point)")]
            isml = 64,

            /// <summary>
            /// Run a second pass to put the index (moov atom) at the beginning of the file
            /// </summary>
            [Description("Run a second pass to put the index (moov atom) at the beginning of the file")]
            faststart = 128,

            /// <summary>
            /// Omit the base data offset in tfhd atoms
            /// </summary>
            [Description("Omit the base data offset in tfhd atoms")]
            omit_tfhd_offset = 256,

            /// <summary>
            /// Disable Nero chapter atom
            /// </summary>
            [Description("Disable Nero chapter atom")]
            disable_chpl = 512,

            /// <summary>
            /// Set the default-base-is-moof flag in tfhd atoms
            /// </summary>
            [Description("Set the default-base-is-moof flag in tfhd atoms")]
            default_base_moof = 1024,

            /// <summary>
            /// Write DASH compatible fragmented MP4
            /// </summary>
            [Description("Write DASH compatible fragmented MP4")]
            dash = 2048,

            /// <summary>
            /// Write CMAF compatible fragmented MP4
            /// </summary>
            [Description("Write CMAF compatible fragmented MP4")]
            cmaf = 4096,

            /// <summary>
            /// Signal that the next fragment is discontinuous from earlier ones
            /// </summary>
            [Description("Signal that the next fragment is discontinuous from earlier ones")]
            frag_discont = 8192,

            /// <summary>
            /// Delay writing the initial moov until the first fragment is cut, or until the first fragment flush
            /// </summary>
            [Description("Delay writing the initial moov until the first fragment is cut, or until the first fragment flush")]
            delay_moov = 16384,

            /// <summary>
            /// Write a global sidx index at the start of the file
            /// </summary>
            [Description("Write a global sidx index at the start of the file")]
            global_sidx = 32768,

            /// <summary>
            /// Skip writing of sidx atom
            /// </summary>
            [Description("Skip writing of sidx atom")]
            skip_sidx = 65536,

            /// <summary>
            /// Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)
            /// </summary>
            [Description("Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)")]
            write_colr = 131072,

            /// <summary>
            /// If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data
            /// </summary>
            [Description("If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data")]
            prefer_icc = 262144,

            /// <summary>
            /// Write deprecated gama atom
            /// </summary>
            [Description("Write deprecated gama atom")]
            write_gama = 524288,

            /// <summary>
            /// Use mdta atom for metadata.
            /// </summary>
            [Description("Use mdta atom for metadata.")]
            use_metadata_tags = 1048576,

            /// <summary>
            /// Skip writing the mfra/tfra/mfro trailer for fragmented files
            /// </summary>
            [Description("Skip writing the mfra/tfra/mfro trailer for fragmented files")]
            skip_trailer = 2097152,

            /// <summary>
            /// Use negative CTS offsets (reducing the need for edit lists)
            /// </summary>
            [Description("Use negative CTS offsets (reducing the need for edit lists)")]
            negative_cts_offsets = 4194304
        }

        /// <summary>
        /// RTP muxer flags
        /// </summary>
        [Flags]
        public enum rtpflagsEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC
            /// </summary>
            [Description("Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC")]
            latm = 1,

            /// <summary>
            /// Use RFC 2190 packetization instead of RFC 4629 for H.263
            /// </summary>
            [Description("Use RFC 2190 packetization instead of RFC 4629 for H.263")]
            rfc2190 = 2,

            /// <summary>
            /// Don't send RTCP sender reports
            /// </summary>
            [Description("Don't send RTCP sender reports")]
            skip_rtcp = 4,

            /// <summary>
            /// Use mode 0 for H.264 in RTP
            /// </summary>
            [Description("Use mode 0 for H.264 in RTP")]
            h264_mode0 = 8,

            /// <summary>
            /// Send RTCP BYE packets when finishing
            /// </summary>
            [Description("Send RTCP BYE packets when finishing")]
            send_bye = 16
        }

        /// <summary>
        /// write_prft enum values
        /// </summary>
        public enum write_prftEnum
        {
            /// <summary>
            /// The wallclock value
            /// </summary>
            [Description("The wallclock value")]
            wallclock = 1,

            /// <summary>
            /// The pts value
            /// </summary>
            [Description("The pts value")]
            pts = 2
        }
        #endregion

        /// <summary>
        /// Every option and flag value in this class carries this one flag, marking them all as
        /// encoding-side options.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        /// <summary>
        /// Used both as the muxer key and as the only file extension.
        /// </summary>
        private const string ConstKey = "3g2";
        private const string ConstDescription = "3GP2 (3GPP2 file format)";
        /// <summary>
        /// Holds just the key, so "3g2" is the single extension listed.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { ConstKey };
        /// <summary>
        /// No MIME type is declared for this format.
        /// </summary>
        private const string ConstMimeType = null;

        /// <summary>
        /// The default streams are H.264 video and AMR-NB audio.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h264;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.amr_nb;
        /// <summary>
        /// No default subtitle codec is set, hence null.
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Initiates a new instance of <see cref="_3g2"/>
        /// </summary>
        public _3g2() :
            base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        #region Private Area
        /// <summary>
        ///  Option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Runs once, before the first instance constructor, so OptionDefinitions is already filled
        /// when the constructor hands it to the base class. The static field initializers above run
        /// before this body, in textual order.
        /// </summary>
        static _3g2()
        {
            // Definitions.
            var d = new OptionDefCollection
            {
                new OptionDefFlags("movflags", "MOV muxer flags", null, ConstFlags1, new FlagValueCollection
                {
                    { "rtphint", "Add RTP hint tracks", ConstFlags1},
                    { "empty_moov", "Make the initial moov atom empty", ConstFlags1},
                    { "frag_keyframe", "Fragment at video keyframes", ConstFlags1},
                    { "frag_every_frame", "Fragment at every frame", ConstFlags1},
                    { "separate_moof", "Write separate moof/mdat atoms for each track", ConstFlags1},
                    { "frag_custom", "Flush fragments on caller requests", ConstFlags1},
                    { "isml", "Create a live smooth streaming feed (for pushing to a publishing point)", ConstFlags1},
                    { "faststart", "Run a second pass to put the index (moov atom) at the beginning of the file", ConstFlags1},
                    { "omit_tfhd_offset", "Omit the base data offset in tfhd atoms", ConstFlags1},
                    { "disable_chpl", "Disable Nero chapter atom", ConstFlags1},
                    { "default_base_moof", "Set the default-base-is-moof flag in tfhd atoms", ConstFlags1},
                    { "dash", "Write DASH compatible fragmented MP4", ConstFlags1},
                    { "cmaf", "Write CMAF compatible fragmented MP4", ConstFlags1},
                    { "frag_discont", "Signal that the next fragment is discontinuous from earlier ones", ConstFlags1},
                    { "delay_moov", "Delay writing the initial moov until the first fragment is cut, or until the first fragment flush", ConstFlags1},
                    { "global_sidx", "Write a global sidx index at the start of the file", ConstFlags1},
                    { "skip_sidx", "Skip writing of sidx atom", ConstFlags1},
                    { "write_colr", "Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)", ConstFlags1},
                    { "prefer_icc", "If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data", ConstFlags1},
                    { "write_gama", "Write deprecated gama atom", ConstFlags1},
                    { "use_metadata_tags", "Use mdta atom for metadata.", ConstFlags1},
                    { "skip_trailer", "Skip writing the mfra/tfra/mfro trailer for fragmented files", ConstFlags1},
                    { "negative_cts_offsets", "Use negative CTS offsets (reducing the need for edit lists)", ConstFlags1}
                }),
                new OptionDefInt("moov_size", "maximum moov size so it can be placed at the begin", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefFlags("rtpflags", "RTP muxer flags", null, ConstFlags1, new FlagValueCollection
                {
                    { "latm", "Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC", ConstFlags1},
                    { "rfc2190", "Use RFC 2190 packetization instead of RFC 4629 for H.263", ConstFlags1},
                    { "skip_rtcp", "Don't send RTCP sender reports", ConstFlags1},
                    { "h264_mode0", "Use mode 0 for H.264 in RTP", ConstFlags1},
                    { "send_bye", "Send RTCP BYE packets when finishing", ConstFlags1}
                }),
                new OptionDefBool("skip_iods", "Skip writing iods atom.", true, "True", ConstFlags1),
                new OptionDefInt("iods_audio_profile", "iods audio profile atom.", -1, ConstFlags1, -1, 255),
                new OptionDefInt("iods_video_profile", "iods video profile atom.", -1, ConstFlags1, -1, 255),
                new OptionDefInt("frag_duration", "Maximum fragment duration", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefInt("min_frag_duration", "Minimum fragment duration", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefInt("frag_size", "Maximum fragment size", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefInt("ism_lookahead", "Number of lookahead entries for ISM files", 0, ConstFlags1, 0, 255),
                new OptionDefInt("video_track_timescale", "set timescale of all video tracks", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefString("brand", "Override major brand", null, ConstFlags1),
                new OptionDefBool("use_editlist", "use edit list", null, "auto", ConstFlags1),
                new OptionDefInt("fragment_index", "Fragment number of the next fragment", 1, ConstFlags1, 1, int.MaxValue),
                new OptionDefFloat("mov_gamma", "gamma value for gama atom", 0.0f, ConstFlags1, 0.0f, 10.0f),
                new OptionDefInt("frag_interleave", "Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefString("encryption_scheme", "Configures the encryption scheme, allowed values are none, cenc-aes-ctr", null, ConstFlags1),
                new OptionDefBinary("encryption_key", "The media encryption key (hex)", null, ConstFlags1),
                new OptionDefBinary("encryption_kid", "The media encryption key identifier (hex)", null, ConstFlags1),
                new OptionDefBool("use_stream_ids_as_track_ids", "use stream ids as track ids", false, "False", ConstFlags1),
                new OptionDefBool("write_btrt", "force or disable writing btrt", null, "auto", ConstFlags1),
                new OptionDefBool("write_tmcd", "force or disable writing tmcd", null, "auto", ConstFlags1),
                new OptionDefEnum("write_prft", "Write producer reference time box with specified time source", 0, ConstFlags1,  0, 2, null, new EnumValueCollection
                {
                   { 1, "wallclock", null, ConstFlags1},
                   { 2, "pts", null, ConstFlags1}
                }),
                new OptionDefBool("empty_hdlr_name", "write zero-length name string in hdlr atoms within mdia and minf atoms", false, "False", ConstFlags1),
                new OptionDefInt("movie_timescale", "set movie timescale", 1000, ConstFlags1, 1, int.MaxValue)
            };


            // This is the only assignment, since the property has no setter. After type
            // initialization every instance shares this one collection.
            OptionDefinitions = d;
        }
        #endregion

        #region Defined Area
        /// <summary>
        ///  movflags flags
        /// 
        ///  Add RTP hint tracks
        /// Make the initial moov atom empty
        /// Fragment at video keyframes
        /// Fragment at every frame
        /// Write separate moof/mdat atoms for each track
        /// Flush fragments on caller requests
        /// Create a live smooth streaming feed (for pushing to a publishing point)
        /// Run a second pass to put the index (moov atom) at the beginning of the file
        /// Omit the base data offset in tfhd atoms
        /// Disable Nero chapter atom
        /// Set the default-base-is-moof flag in tfhd atoms
        /// Write DASH compatible fragmented MP4
        /// Write CMAF compatible fragmented MP4
        /// Signal that the next fragment is discontinuous from earlier ones
        /// Delay writing the initial moov until the first fragment is cut, or until the first fragment flush
        /// Write a global sidx index at the start of the file
        /// Skip writing of sidx atom
        /// Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)
        /// If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data
        /// Write deprecated gama atom
        /// Use mdta atom for metadata.
        /// Skip writing the mfra/tfra/mfro trailer for fragmented files
        /// Use negative CTS offsets (reducing the need for edit lists)
        /// </summary>
        [Description("MOV muxer flags")]
        [DefaultValue(null)]
        public movflagsEnum? movflags
        {
            // The enum members and the flag names listed in the static constructor are the same 23
            // values in the same order. Each is a single bit, from 1 up to 4194304 (2^22), so any
            // mix is representable. For example, rtphint | faststart is 1 + 128 = 129. Keep both
            // lists in step when adding a flag.
            get { return FlagsConverter.ParseAsFlags<movflagsEnum>(Options.Flags["movflags"]); }
            // Stored under the key "movflags", which must equal the name given to the definition.
            // Every accessor below follows the same rule for its own key.
            set { Options.Flags["movflags"] = FlagsConverter.ToFlagsString<movflagsEnum>(value); }
        }

        /// <summary>
        ///  maximum moov size so it can be placed at the begin Min:0 Max:2147483647 Default:0
        /// </summary>
        [Description("Maximum moov size so it can be placed at the begin")]
        [DefaultValue(0)]
        public int? moov_size
        {
            // 0 is the default and minimum, and any value up to int.MaxValue is accepted.
            get { return Options.Int["moov_size"]; }
            set { Options.Int["moov_size"] = value; }
        }

        /// <summary>
        ///  rtpflags flags
        /// 
        ///  Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC
        /// Use RFC 2190 packetization instead of RFC 4629 for H.263
        /// Don't send RTCP sender reports
        /// Use mode 0 for H.264 in RTP
        /// Send RTCP BYE packets when finishing
        /// </summary>
        [Description("RTP muxer flags")]
        [DefaultValue(null)]
        public rtpflagsEnum? rtpflags
        {
            // The five RTP flags pair with the rtpflags definition the same way, using bits 1 to
            // 16. For example, latm | skip_rtcp is 1 + 4 = 5.
            get { return FlagsConverter.ParseAsFlags<rtpflagsEnum>(Options.Flags["rtpflags"]); }
            set { Options.Flags["rtpflags"] = FlagsConverter.ToFlagsString<rtpflagsEnum>(value); }
        }

        /// <summary>
        ///  Skip writing iods atom.  Default:True
        /// </summary>
        [Description("Skip writing iods atom.")]
        [DefaultValue(true)]
        public bool? skip_iods
        {
            // Unlike the other bool options, whose defaults are false or auto, this one defaults
            // to true.
            get { return Options.Bool["skip_iods"]; }
            set { Options.Bool["skip_iods"] = value; }
        }

        /// <summary>
        ///  iods audio profile atom. Min:-1 Max:255 Default:-1
        /// </summary>
        [Description("Iods audio profile atom.")]
        [DefaultValue(-1)]
        public int? iods_audio_profile
        {
            // The range is -1 plus the 256 byte values 0 to 255, and -1 is also the default.
            // iods_video_profile uses the same range.
            get { return Options.Int["iods_audio_profile"]; }
            set { Options.Int["iods_audio_profile"] = value; }
        }

        /// <summary>
        ///  iods video profile atom. Min:-1 Max:255 Default:-1
        /// </summary>
        [Description("Iods video profile atom.")]
        [DefaultValue(-1)]
        public int? iods_video_profile
        {
            get { return Options.Int["iods_video_profile"]; }
            set { Options.Int["iods_video_profile"] = value; }
        }

        /// <summary>
        ///  Maximum fragment duration Min:0 Max:2147483647 Default:0
        /// </summary>
        [Description("Maximum fragment duration")]
        [DefaultValue(0)]
        public int? frag_duration
        {
            // 0 is both the default and the minimum. min_frag_duration and frag_size share the
            // same range.
            get { return Options.Int["frag_duration"]; }
            set { Options.Int["frag_duration"] = value; }
        }

        /// <summary>
        ///  Minimum fragment duration Min:0 Max:2147483647 Default:0
        /// </summary>
        [Description("Minimum fragment duration")]
        [DefaultValue(0)]
        public int? min_frag_duration
        {
            get { return Options.Int["min_frag_duration"]; }
            set { Options.Int["min_frag_duration"] = value; }
        }

        /// <summary>
        ///  Maximum fragment size Min:0 Max:2147483647 Default:0
        /// </summary>
        [Description("Maximum fragment size")]
        [DefaultValue(0)]
        public int? frag_size
        {
            get { return Options.Int["frag_size"]; }
            set { Options.Int["frag_size"] = value; }
        }

        /// <summary>
        ///  Number of lookahead entries for ISM files Min:0 Max:255 Default:0
        /// </summary>
        [Description("Number of lookahead entries for ISM files")]
        [DefaultValue(0)]
        public int? ism_lookahead
        {
            // Capped at 255, unlike the other counts here, which run up to int.MaxValue.
            get { return Options.Int["ism_lookahead"]; }
            set { Options.Int["ism_lookahead"] = value; }
        }

        /// <summary>
        ///  set timescale of all video tracks Min:0 Max:2147483647 Default:0
        /// </summary>
        [Description("Set timescale of all video tracks")]
        [DefaultValue(0)]
        public int? video_track_timescale
        {
            // Applies one value to all video tracks at once. 0 is the default and minimum.
            get { return Options.Int["video_track_timescale"]; }
            set { Options.Int["video_track_timescale"] = value; }
        }

        /// <summary>
        /// Override major brand
        /// </summary>
        [Description("Override major brand")]
        public string brand
        {
            // Has no DefaultValue attribute. The definition's default is null, so null leaves the
            // brand unset.
            get { return Options.String["brand"]; }
            set { Options.String["brand"] = value; }
        }

        /// <summary>
        ///  use edit list
        /// </summary>
        [Description("Use edit list")]
        [DefaultValue(null)]
        public bool? use_editlist
        {
            // The definition's default is null, shown as "auto". Null is a third state beside true
            // and false, and write_btrt and write_tmcd work the same way.
            get { return Options.Bool["use_editlist"]; }
            set { Options.Bool["use_editlist"] = value; }
        }

        /// <summary>
        ///  Fragment number of the next fragment Min:1 Max:2147483647 Default:1
        /// </summary>
        [Description("Fragment number of the next fragment")]
        [DefaultValue(1)]
        public int? fragment_index
        {
            // The lower bound is 1 and the default is 1, so 0 falls outside the range.
            get { return Options.Int["fragment_index"]; }
            set { Options.Int["fragment_index"] = value; }
        }

        /// <summary>
        ///  gamma value for gama atom Min:0 Max:10 Default:0
        /// </summary>
        [Description("Gamma value for gama atom")]
        [DefaultValue(0)]
        public float? mov_gamma
        {
            // A float range of 0.0 to 10.0, with the default 0.0 at the bottom.
            get { return Options.Float["mov_gamma"]; }
            set { Options.Float["mov_gamma"] = value; }
        }

        /// <summary>
        ///  Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead) Min:0 Max:2147483647 Default:0
        /// </summary>
        [Description("Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)")]
        [DefaultValue(0)]
        public int? frag_interleave
        {
            // Per the description, smaller values interleave more tightly at the cost of more
            // overhead. 0 is the default and minimum.
            get { return Options.Int["frag_interleave"]; }
            set { Options.Int["frag_interleave"] = value; }
        }

        /// <summary>
        ///  Configures the encryption scheme, allowed values are none, cenc-aes-ctr
        /// </summary>
        [Description("Configures the encryption scheme, allowed values are none, cenc-aes-ctr")]
        public string encryption_scheme
        {
            // The definition is a plain string, so the values named in the description are not
            // constrained by its type.
            get { return Options.String["encryption_scheme"]; }
            set { Options.String["encryption_scheme"] = value; }
        }

        /// <summary>
        /// The media encryption key (hex)
        /// </summary>
        [Description("The media encryption key (hex)")]
        public string encryption_key
        {
            // The definition is binary, but the value is held here as hex text. For example, a
            // 16-byte key is 32 hex characters. encryption_kid is held the same way.
            get { return Options.Binary["encryption_key"]; }
            set { Options.Binary["encryption_key"] = value; }
        }

        /// <summary>
        /// The media encryption key identifier (hex)
        /// </summary>
        [Description("The media encryption key identifier (hex)")]
        public string encryption_kid
        {
            get { return Options.Binary["encryption_kid"]; }
            set { Options.Binary["encryption_kid"] = value; }
        }

        /// <summary>
        ///  use stream ids as track ids Default:False
        /// </summary>
        [Description("Use stream ids as track ids")]
        [DefaultValue(false)]
        public bool? use_stream_ids_as_track_ids
        {
            // Defaults to false. Null leaves the option unset rather than false, as for
            // empty_hdlr_name.
            get { return Options.Bool["use_stream_ids_as_track_ids"]; }
            set { Options.Bool["use_stream_ids_as_track_ids"] = value; }
        }

        /// <summary>
        ///  force or disable writing btrt
        /// </summary>
        [Description("Force or disable writing btrt")]
        [DefaultValue(null)]
        public bool? write_btrt
        {
            // Null is the "auto" default, distinct from forcing with true or disabling with false.
            get { return Options.Bool["write_btrt"]; }
            set { Options.Bool["write_btrt"] = value; }
        }

        /// <summary>
        ///  force or disable writing tmcd
        /// </summary>
        [Description("Force or disable writing tmcd")]
        [DefaultValue(null)]
        public bool? write_tmcd
        {
            get { return Options.Bool["write_tmcd"]; }
            set { Options.Bool["write_tmcd"] = value; }
        }

        /// <summary>
        ///  write_prft values
        /// 
        ///  The wallclock value
        /// The pts value
        /// </summary>
        [Description("Write producer reference time box with specified time source")]
        [DefaultValue(0)]
        public write_prftEnum? write_prft
        {
            get
            {
                // Read as an int because the enum option is stored by number. 1 is wallclock, 2 is
                // pts, and the defined range is 0 to 2.
                int? v = Options.Int["write_prft"];
                // Null means the option holds no value, and it passes straight through as null.
                if (v == null) return null;
                // A stored 0, which is the definition's default and lower bound, casts to an
                // unnamed value that equals neither wallclock nor pts. C# enum casts do not check
                // range.
                return (write_prftEnum?)v;
            }
            // Null stays null. Otherwise the member's number is stored, so wallclock is written as
            // 1 and pts as 2.
            set { Options.Int["write_prft"] = (int?)value; }
        }

        /// <summary>
        ///  write zero-length name string in hdlr atoms within mdia and minf atoms  Default:False
        /// </summary>
        [Description("Write zero-length name string in hdlr atoms within mdia and minf atoms")]
        [DefaultValue(false)]
        public bool? empty_hdlr_name
        {
            get { return Options.Bool["empty_hdlr_name"]; }
            set { Options.Bool["empty_hdlr_name"] = value; }
        }

        /// <summary>
        ///  set movie timescale Min:1 Max:2147483647 Default:1000
        /// </summary>
        [Description("Set movie timescale")]
        [DefaultValue(1000)]
        public int? movie_timescale
        {
            // Counts units per second of movie time. The default of 1000 gives 1 ms ticks, and the
            // minimum of 1 keeps the value from being zero.
            get { return Options.Int["movie_timescale"]; }
            set { Options.Int["movie_timescale"] = value; }
        }

        #endregion
    }
}
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member

/*
 * Describes the QuickTime/MOV muxer to the rest of the library. A fixed key, description,
 * extension list, MIME type, default codecs and a static table of option definitions go to
 * MuxerBase, and every defined option is exposed as a typed nullable property. Each property reads
 * and writes the inherited Options store under the same name its definition uses, through the view
 * that fits the definition's kind; the one enum option goes through the Int view. The two flag
 * options pass through FlagsConverter so callers work with the movflagsEnum and rtpflagsEnum bit
 * sets, while write_prft is cast between write_prftEnum and its stored integer.
 */
using System;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using System.ComponentModel;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers

{
    /// <summary>
    /// Sealed, so no subclass can change the fixed constructor arguments. Every field declared here
    /// is const or static, so any per-instance state an instance carries lives in MuxerBase.
    /// </summary>
    [Serializable]
    public sealed class MovMuxer : MuxerBase
    {
        /// <summary>
        /// Bit Flags.
        /// </summary>
        [Flags]
        public enum movflagsEnum
        {
            /// <summary>
            /// This zero member is the empty set of flags. OR-ing it into any combination changes
            /// nothing, and HasFlag(none) is true for every value, so test for it by comparing with
            /// none instead.
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            /// <summary>
            /// Each member after none holds one distinct bit, doubling from 1, so a combination is
            /// the sum of its members: rtphint | faststart is 1 + 128 = 129.
            /// </summary>
            [Description("Add RTP hint tracks")]
            rtphint = 1,
            /// <summary>
            /// Member names are spelled exactly like the flag strings listed under movflags in
            /// OptionDefinitions and appear in the same order; that list has no entry for none.
            /// </summary>
            [Description("Make the initial moov atom empty")]
            empty_moov = 2,
            /// <summary>
            /// A fragmented-output combination such as empty_moov | frag_keyframe |
            /// default_base_moof is 2 + 4 + 1024 = 1030.
            /// </summary>
            [Description("Fragment at video keyframes")]
            frag_keyframe = 4,
            /// <summary>
            /// frag_every_frame, frag_keyframe and frag_custom sit on separate bits, so the enum
            /// itself allows several of them to be set together.
            /// </summary>
            [Description("Fragment at every frame")]
            frag_every_frame = 8,
            /// <summary>
            /// Bit 4, value 16 = 1 &lt;&lt; 4.
            /// </summary>
            [Description("Write separate moof/mdat atoms for each track")]
            separate_moof = 16,
            /// <summary>
            /// Value 32 = 1 &lt;&lt; 5. Its description ties fragment cutting to requests from the
            /// caller rather than to the stream contents.
            /// </summary>
            [Description("Flush fragments on caller requests")]
            frag_custom = 32,
            [Description("Create a live smooth streaming feed (for pushing to a publishing point)")]
            isml = 64,
            /// <summary>
            /// Value 128 = 1 &lt;&lt; 7. Its description describes a second pass over the output,
            /// unlike most flags here, which only change what is written.
            /// </summary>
            [Description("Run a second pass to put the index (moov atom) at the beginning of the file")]
            faststart = 128,
            /// <summary>
            /// Value 256. This flag and default_base_moof both affect tfhd atoms but are
            /// independent bits, so setting both gives 256 + 1024 = 1280.
            /// </summary>
            [Description("Omit the base data offset in tfhd atoms")]
            omit_tfhd_offset = 256,
            [Description("Disable Nero chapter atom")]
            disable_chpl = 512,
            [Description("Set the default-base-is-moof flag in tfhd atoms")]
            default_base_moof = 1024,
            /// <summary>
            /// dash is 2048 = 1 &lt;&lt; 11 and cmaf on the next line is 4096 = 1 &lt;&lt; 12, so
            /// dash | cmaf is 6144.
            /// </summary>
            [Description("Write DASH compatible fragmented MP4")]
            dash = 2048,
            [Description("Write CMAF compatible fragmented MP4")]
            cmaf = 4096,
            [Description("Signal that the next fragment is discontinuous from earlier ones")]
            frag_discont = 8192,
            /// <summary>
            /// Value 16384 = 1 &lt;&lt; 14. Per its description, the initial moov is held back
            /// until the first fragment is cut or flushed.
            /// </summary>
            [Description("Delay writing the initial moov until the first fragment is cut, or until the first fragment flush")]
            delay_moov = 16384,
            /// <summary>
            /// global_sidx (32768) and skip_sidx (65536) are adjacent bits. The enum does not stop
            /// both being set, and together they sum to 98304.
            /// </summary>
            [Description("Write a global sidx index at the start of the file")]
            global_sidx = 32768,
            [Description("Skip writing of sidx atom")]
            skip_sidx = 65536,
            /// <summary>
            /// Value 131072 = 1 &lt;&lt; 17. The same description text, including its experimental
            /// warning, is repeated in the movflags definition, so the two copies are kept in step
            /// by hand.
            /// </summary>
            [Description("Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)")]
            write_colr = 131072,
            /// <summary>
            /// Value 262144. According to its description, it only matters when a colr atom is
            /// being written.
            /// </summary>
            [Description("If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data")]
            prefer_icc = 262144,
            [Description("Write deprecated gama atom")]
            write_gama = 524288,
            /// <summary>
            /// Value 1048576 = 1 &lt;&lt; 20.
            /// </summary>
            [Description("Use mdta atom for metadata.")]
            use_metadata_tags = 1048576,
            [Description("Skip writing the mfra/tfra/mfro trailer for fragmented files")]
            skip_trailer = 2097152,
            /// <summary>
            /// This is the highest bit in use, 4194304 = 1 &lt;&lt; 22. Bits 0 through 22 are all
            /// used, so setting every flag gives 8388607 = 2^23 − 1, well inside the int underlying
            /// type.
            /// </summary>
            [Description("Use negative CTS offsets (reducing the need for edit lists)")]
            negative_cts_offsets = 4194304
        }

        /// <summary>
        /// Bit Flags.
        /// </summary>
        [Flags]
        public enum rtpflagsEnum
        {
            /// <summary>
            /// Follows the same zero-member convention as movflagsEnum.none; the rtpflags value
            /// list in OptionDefinitions has no entry for it.
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            /// <summary>
            /// The five flags are single bits from 1 to 16, so any combination lies between 0 and
            /// 31; latm | skip_rtcp is 1 + 4 = 5.
            /// </summary>
            [Description("Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC")]
            latm = 1,
            [Description("Use RFC 2190 packetization instead of RFC 4629 for H.263")]
            rfc2190 = 2,
            [Description("Don't send RTCP sender reports")]
            skip_rtcp = 4,
            [Description("Use mode 0 for H.264 in RTP")]
            h264_mode0 = 8,
            /// <summary>
            /// send_bye is the last of the five bits. Member names match the strings listed under
            /// rtpflags in OptionDefinitions, in the same order.
            /// </summary>
            [Description("Send RTCP BYE packets when finishing")]
            send_bye = 16
        }

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        /// <summary>
        /// Passed as the first base argument; it is ffmpeg's format name for this muxer.
        /// </summary>
        private const string ConstKey = "mov";
        /// <summary>
        /// Human-readable name given to the base constructor as the second argument.
        /// </summary>
        private const string ConstDescription = "QuickTime / MOV";
        /// <summary>
        /// Extensions are listed without a leading dot, and the one array is handed to every
        /// instance.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[] {
            "mov"
        };
        /// <summary>
        /// No MIME type is declared; null is passed to the base constructor as is.
        /// </summary>
        private const string ConstMimeType = null;
        /// <summary>
        /// The default video and audio codecs for this container. Both fields are nullable so that
        /// a slot with no default can pass null, as the subtitle field does.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg4;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;
        /// <summary>
        /// Null: no default subtitle codec is named for this container.
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Built once when the type initializes and given to every instance through the base
        /// constructor. OptionDefInt takes name, description, default, flags, minimum and maximum,
        /// so movie_timescale defaults to 1000 within 1..int.MaxValue, and the iods profiles
        /// default to -1 within -1..255. OptionDefBool takes a nullable default plus display text,
        /// where null pairs with "auto". write_prft defaults to 0 inside its 0..2 range but lists
        /// only 1 and 2, so reading it back with 0 stored yields (write_prftEnum)0, which has no
        /// named member.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection {
            new Model.Options.Definitions.OptionDefFlags("movflags", "MOV muxer flags", null, AvOptionFlags.Encoding, new FlagValueCollection {
                {"rtphint", "Add RTP hint tracks", AvOptionFlags.Encoding},
                {"empty_moov", "Make the initial moov atom empty", AvOptionFlags.Encoding},
                {"frag_keyframe", "Fragment at video keyframes", AvOptionFlags.Encoding},
                {"frag_every_frame", "Fragment at every frame", AvOptionFlags.Encoding},
                {"separate_moof", "Write separate moof/mdat atoms for each track", AvOptionFlags.Encoding},
                {"frag_custom", "Flush fragments on caller requests", AvOptionFlags.Encoding},
                {"isml", "Create a live smooth streaming feed (for pushing to a publishing point)", AvOptionFlags.Encoding},
                {"faststart", "Run a second pass to put the index (moov atom) at the beginning of the file", AvOptionFlags.Encoding},
                {"omit_tfhd_offset", "Omit the base data offset in tfhd atoms", AvOptionFlags.Encoding},
                {"disable_chpl", "Disable Nero chapter atom", AvOptionFlags.Encoding},
                {"default_base_moof", "Set the default-base-is-moof flag in tfhd atoms", AvOptionFlags.Encoding},
                {"dash", "Write DASH compatible fragmented MP4", AvOptionFlags.Encoding},
                {"cmaf", "Write CMAF compatible fragmented MP4", AvOptionFlags.Encoding},
                {"frag_discont", "Signal that the next fragment is discontinuous from earlier ones", AvOptionFlags.Encoding},
                {"delay_moov", "Delay writing the initial moov until the first fragment is cut, or until the first fragment flush", AvOptionFlags.Encoding},
                {"global_sidx", "Write a global sidx index at the start of the file", AvOptionFlags.Encoding},
                {"skip_sidx", "Skip writing of sidx atom", AvOptionFlags.Encoding},
                {"write_colr", "Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)", AvOptionFlags.Encoding},
                {"prefer_icc", "If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data", AvOptionFlags.Encoding},
                {"write_gama", "Write deprecated gama atom", AvOptionFlags.Encoding},
                {"use_metadata_tags", "Use mdta atom for metadata.", AvOptionFlags.Encoding},
                {"skip_trailer", "Skip writing the mfra/tfra/mfro trailer for fragmented files", AvOptionFlags.Encoding},
                {"negative_cts_offsets", "Use negative CTS offsets (reducing the need for edit lists)", AvOptionFlags.Encoding}
            }),
            new Model.Options.Definitions.OptionDefInt("moov_size", "maximum moov size so it can be placed at the begin", 0, AvOptionFlags.Encoding, 0, int.MaxValue),
            new Model.Options.Definitions.OptionDefFlags("rtpflags", "RTP muxer flags", null, AvOptionFlags.Encoding, new FlagValueCollection {
                {"latm", "Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC", AvOptionFlags.Encoding},
                {"rfc2190", "Use RFC 2190 packetization instead of RFC 4629 for H.263", AvOptionFlags.Encoding},
                {"skip_rtcp", "Don't send RTCP sender reports", AvOptionFlags.Encoding},
                {"h264_mode0", "Use mode 0 for H.264 in RTP", AvOptionFlags.Encoding},
                {"send_bye", "Send RTCP BYE packets when finishing", AvOptionFlags.Encoding}
            }),
            new Model.Options.Definitions.OptionDefBool("skip_iods", "Skip writing iods atom.", true, "True", AvOptionFlags.Encoding),
            new Model.Options.Definitions.OptionDefInt("iods_audio_profile", "iods audio profile atom.", -1, AvOptionFlags.Encoding, -1, 255),
            new Model.Options.Definitions.OptionDefInt("iods_video_profile", "iods video profile atom.", -1, AvOptionFlags.Encoding, -1, 255),
            new Model.Options.Definitions.OptionDefInt("frag_duration", "Maximum fragment duration", 0, AvOptionFlags.Encoding, 0, int.MaxValue),
            new Model.Options.Definitions.OptionDefInt("min_frag_duration", "Minimum fragment duration", 0, AvOptionFlags.Encoding, 0, int.MaxValue),
            new Model.Options.Definitions.OptionDefInt("frag_size", "Maximum fragment size", 0, AvOptionFlags.Encoding, 0, int.MaxValue),
            new Model.Options.Definitions.OptionDefInt("ism_lookahead", "Number of lookahead entries for ISM files", 0, AvOptionFlags.Encoding, 0, 255),
            new Model.Options.Definitions.OptionDefInt("video_track_timescale", "set timescale of all video tracks", 0, AvOptionFlags.Encoding, 0, int.MaxValue),
            new Model.Options.Definitions.OptionDefString("brand", "Override major brand", null, AvOptionFlags.Encoding),
            new Model.Options.Definitions.OptionDefBool("use_editlist", "use edit list", null, "auto", AvOptionFlags.Encoding),
            new Model.Options.Definitions.OptionDefInt("fragment_index", "Fragment number of the next fragment", 1, AvOptionFlags.Encoding, 1, int.MaxValue),
            new Model.Options.Definitions.OptionDefFloat("mov_gamma", "gamma value for gama atom", 0f, AvOptionFlags.Encoding, 0f, 10f),
            new Model.Options.Definitions.OptionDefInt("frag_interleave", "Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)", 0, AvOptionFlags.Encoding, 0, int.MaxValue),
            new Model.Options.Definitions.OptionDefString("encryption_scheme", "Configures the encryption scheme, allowed values are none, cenc-aes-ctr", null, AvOptionFlags.Encoding),
            new Model.Options.Definitions.OptionDefBinary("encryption_key", "The media encryption key (hex)", null, AvOptionFlags.Encoding),
            new Model.Options.Definitions.OptionDefBinary("encryption_kid", "The media encryption key identifier (hex)", null, AvOptionFlags.Encoding),
            new Model.Options.Definitions.OptionDefBool("use_stream_ids_as_track_ids", "use stream ids as track ids", false, "False", AvOptionFlags.Encoding),
            new Model.Options.Definitions.OptionDefBool("write_btrt", "force or disable writing btrt", null, "auto", AvOptionFlags.Encoding),
            new Model.Options.Definitions.OptionDefBool("write_tmcd", "force or disable writing tmcd", null, "auto", AvOptionFlags.Encoding),
            new Model.Options.Definitions.OptionDefEnum("write_prft", "Write producer reference time box with specified time source", 0, AvOptionFlags.Encoding, 0, 2, null, new EnumValueCollection {
                {1, "wallclock", null, AvOptionFlags.Encoding},
                {2, "pts", null, AvOptionFlags.Encoding}}),
            new Model.Options.Definitions.OptionDefBool("empty_hdlr_name", "write zero-length name string in hdlr atoms within mdia and minf atoms", false, "False", AvOptionFlags.Encoding),
            new Model.Options.Definitions.OptionDefInt("movie_timescale", "set movie timescale", 1000, AvOptionFlags.Encoding, 1, int.MaxValue),
        };

        /// <summary>
        /// Enumeration Values.
        /// </summary>
        public enum write_prftEnum
        {
            /// <summary>The wallclock value</summary>
            [Description("The wallclock value")]
            wallclock = 1,
            /// <summary>The pts value</summary>
            [Description("The pts value")]
            pts = 2
        }

        /// <summary>
        /// Passes the static values to MuxerBase in positional order: key, description, extensions,
        /// MIME type, video, audio and subtitle codecs, then definitions. Swapping the key,
        /// description or MIME type strings would still compile, so that order has to be kept by
        /// hand. Static initializers run before the first instance is built, so every argument is
        /// already set here.
        /// </summary>
        public MovMuxer()
            : base(
                ConstKey,
                ConstDescription,
                ConstExtensions,
                ConstMimeType,
                ConstVideoCodec,
                ConstAudioCodec,
                ConstSubtitleCodec,
                OptionDefinitions)
        {
        }

        /// <summary>
        /// MOV muxer flags
        /// </summary>
        [Description("MOV muxer flags")]
        [DefaultValue(null)]
        public movflagsEnum? movflags { get => FlagsConverter.ParseAsFlags<movflagsEnum>(Options.Flags["movflags"]); set => Options.Flags["movflags"] = FlagsConverter.ToFlagsString(value); }

        /// <summary>
        /// maximum moov size so it can be placed at the begin
        /// </summary>
        [Description("Maximum moov size so it can be placed at the begin")]
        [DefaultValue(0)]
        public int? moov_size { get => Options.Int["moov_size"]; set => Options.Int["moov_size"] = value; }

        /// <summary>
        /// RTP muxer flags
        /// </summary>
        [Description("RTP muxer flags")]
        [DefaultValue(null)]
        public rtpflagsEnum? rtpflags { get => FlagsConverter.ParseAsFlags<rtpflagsEnum>(Options.Flags["rtpflags"]); set => Options.Flags["rtpflags"] = FlagsConverter.ToFlagsString(value); }

        /// <summary>
        /// Skip writing iods atom.
        /// </summary>
        [Description("Skip writing iods atom.")]
        [DefaultValue(true)]
        public bool? skip_iods { get => Options.Bool["skip_iods"]; set => Options.Bool["skip_iods"] = value; }

        /// <summary>
        /// iods audio profile atom.
        /// </summary>
        [Description("Iods audio profile atom.")]
        [DefaultValue(-1)]
        public int? iods_audio_profile { get => Options.Int["iods_audio_profile"]; set => Options.Int["iods_audio_profile"] = value; }
        
        /// <summary>
        /// iods video profile atom.
        /// </summary>
        [Description("Iods video profile atom.")]
        [DefaultValue(-1)]
        public int? iods_video_profile { get => Options.Int["iods_video_profile"]; set => Options.Int["iods_video_profile"] = value; }

        /// <summary>
        /// Maximum fragment duration
        /// </summary>
        [Description("Maximum fragment duration")]
        [DefaultValue(0)]
        public int? frag_duration { get => Options.Int["frag_duration"]; set => Options.Int["frag_duration"] = value; }

        /// <summary>
        /// Minimum fragment duration
        /// </summary>
        [Description("Minimum fragment duration")]
        [DefaultValue(0)]
        public int? min_frag_duration { get => Options.Int["min_frag_duration"]; set => Options.Int["min_frag_duration"] = value; }

        /// <summary>
        /// Maximum fragment size
        /// </summary>
        [Description("Maximum fragment size")]
        [DefaultValue(0)]
        public int? frag_size { get => Options.Int["frag_size"]; set => Options.Int["frag_size"] = value; }

        /// <summary>
        /// Number of lookahead entries for ISM files
        /// </summary>
        [Description("Number of lookahead entries for ISM files")]
        [DefaultValue(0)]
        public int? ism_lookahead { get => Options.Int["ism_lookahead"]; set => Options.Int["ism_lookahead"] = value; }

        /// <summary>
        /// Set timescale of all video tracks
        /// </summary>
        [Description("Set timescale of all video tracks")]
        [DefaultValue(0)]
        public int? video_track_timescale { get => Options.Int["video_track_timescale"]; set => Options.Int["video_track_timescale"] = value; }

        /// <summary>
        /// Override major brand
        /// </summary>
        [Description("Override major brand")]
        public string brand { get => Options.String["brand"]; set => Options.String["brand"] = value; }

        /// <summary>
        /// Use edit list
        /// </summary>
        [Description("Use edit list")]
        [DefaultValue(null)]
        public bool? use_editlist { get => Options.Bool["use_editlist"]; set => Options.Bool["use_editlist"] = value; }

        /// <summary>
        /// Fragment number of the next fragment
        /// </summary>
        [Description("Fragment number of the next fragment")]
        [DefaultValue(1)]
        public int? fragment_index { get => Options.Int["fragment_index"]; set => Options.Int["fragment_index"] = value; }

        /// <summary>
        /// gamma value for gama atom
        /// </summary>
        [Description("Gamma value for gama atom")]
        [DefaultValue(0)]
        public float? mov_gamma { get => Options.Float["mov_gamma"]; set => Options.Float["mov_gamma"] = value; }

        /// <summary>
        /// Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)
        /// </summary>
        [Description("Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)")]
        [DefaultValue(0)]
        public int? frag_interleave { get => Options.Int["frag_interleave"]; set => Options.Int["frag_interleave"] = value; }

        /// <summary>
        /// Configures the encryption scheme, allowed values are none, cenc-aes-ctr
        /// </summary>
        [Description("Configures the encryption scheme, allowed values are none, cenc-aes-ctr")]
        public string encryption_scheme { get => Options.String["encryption_scheme"]; set => Options.String["encryption_scheme"] = value; }

        /// <summary>
        /// The media encryption key (hex)
        /// </summary>
        [Description("The media encryption key (hex)")]
        public string encryption_key { get => Options.Binary["encryption_key"]; set => Options.Binary["encryption_key"] = value; }

        /// <summary>
        /// The media encryption key identifier (hex)
        /// </summary>
        [Description("The media encryption key identifier (hex)")]
        public string encryption_kid { get => Options.Binary["encryption_kid"]; set => Options.Binary["encryption_kid"] = value; }

        /// <summary>
        /// Use stream ids as track ids
        /// </summary>
        [Description("Use stream ids as track ids")]
        [DefaultValue(false)]
        public bool? use_stream_ids_as_track_ids { get => Options.Bool["use_stream_ids_as_track_ids"]; set => Options.Bool["use_stream_ids_as_track_ids"] = value; }

        /// <summary>
        /// Force or disable writing btrt
        /// </summary>
        [Description("Force or disable writing btrt")]
        [DefaultValue(null)]
        public bool? write_btrt { get => Options.Bool["write_btrt"]; set => Options.Bool["write_btrt"] = value; }

        /// <summary>
        /// Force or disable writing tmcd
        /// </summary>
        [Description("Force or disable writing tmcd")]
        [DefaultValue(null)]
        public bool? write_tmcd { get => Options.Bool["write_tmcd"]; set => Options.Bool["write_tmcd"] = value; }

        /// <summary>
        /// Write producer reference time box with specified time source
        /// </summary>
        [Description("Write producer reference time box with specified time source")]
        [DefaultValue(0)]
        public write_prftEnum? write_prft { get => (write_prftEnum?)Options.Int["write_prft"]; set => Options.Int["write_prft"] = (int?)value; }

        /// <summary>
        /// write zero-length name string in hdlr atoms within mdia and minf atoms
        /// </summary>
        [Description("Write zero-length name string in hdlr atoms within mdia and minf atoms")]
        [DefaultValue(false)]
        public bool? empty_hdlr_name { get => Options.Bool["empty_hdlr_name"]; set => Options.Bool["empty_hdlr_name"] = value; }

        /// <summary>
        /// Set movie timescale
        /// </summary>
        [Description("Set movie timescale")]
        [DefaultValue(1000)]
        public int? movie_timescale { get => Options.Int["movie_timescale"]; set => Options.Int["movie_timescale"] = value; }
    }
}

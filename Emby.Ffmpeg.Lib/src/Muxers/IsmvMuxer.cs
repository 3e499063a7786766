/*
 * Describes the ISMV/ISMA output format for the option system. A static table of option
 * definitions, each tagged as an encoding option, is built once. Every instance hands that table
 * to the base class, together with the format key, extensions, MIME type and default H.264/AAC
 * codecs. The typed properties are thin views over the base class's Options store: each getter and
 * setter reads or writes the entry whose key matches one definition in the table. Flag-set options
 * convert through FlagsConverter and the nested flag enums, and write_prft is cast to and from its
 * stored integer.
 */
using System;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// This class declares no instance fields. Every instance shares the same static definition
    /// table, and per-instance settings live only in the values held in the base class's Options
    /// store.
    /// </summary>
    [Serializable]
    public sealed class IsmvMuxer : MuxerBase
    {
        /// <summary>
        /// Every definition and every flag value below carries this one flag, which marks all of
        /// them as options used when writing output.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        
        /// <summary>
        /// These values are passed to the base constructor in this order. The codec entries are
        /// nullable so that a media type can be left without a default codec, as the subtitle entry
        /// is here with null.
        /// </summary>
        private const string ConstKey = "ismv";
        private const string ConstDescription = "ISMV/ISMA (Smooth Streaming)";
        /// <summary>
        /// Both extensions are registered for the same muxer and share the single MIME type below.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { "ismv", "isma" };
        private const string ConstMimeType = "video/mp4";
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h264;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Built once during static initialization and reused by every instance. Each entry's key
        /// must match the string that the matching property uses with Options, because properties
        /// look their values up by that text. For numeric definitions, the value after the
        /// description is the default and matches the property's DefaultValue attribute
        /// (movie_timescale 1000). The two numbers after the flag give the range, for example -1 to
        /// 255 for the iods profiles. Booleans pair a null default with the text "auto".
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFlags("movflags", "MOV muxer flags", null, ConstFlags1, new FlagValueCollection 
        {
            {  "rtphint", "Add RTP hint tracks", ConstFlags1},
            {  "empty_moov", "Make the initial moov atom empty", ConstFlags1},
            {  "frag_keyframe", "Fragment at video keyframes", ConstFlags1},
            {  "frag_every_frame", "Fragment at every frame", ConstFlags1},
            {  "separate_moof", "Write separate moof/mdat atoms for each track", ConstFlags1},
            {  "frag_custom", "Flush fragments on caller requests", ConstFlags1},
            {  "isml", "Create a live smooth streaming feed (for pushing to a publishing point)", ConstFlags1},
            {  "faststart", "Run a second pass to put the index (moov atom) at the beginning of the file", ConstFlags1},
            {  "omit_tfhd_offset", "Omit the base data offset in tfhd atoms", ConstFlags1},
            {  "disable_chpl", "Disable Nero chapter atom", ConstFlags1},
            {  "default_base_moof", "Set the default-base-is-moof flag in tfhd atoms", ConstFlags1},
            {  "dash", "Write DASH compatible fragmented MP4", ConstFlags1},
            {  "cmaf", "Write CMAF compatible fragmented MP4", ConstFlags1},
            {  "frag_discont", "Signal that the next fragment is discontinuous from earlier ones", ConstFlags1},
            {  "delay_moov", "Delay writing the initial moov until the first fragment is cut, or until the first fragment flush", ConstFlags1},
            {  "global_sidx", "Write a global sidx index at the start of the file", ConstFlags1},
            {  "skip_sidx", "Skip writing of sidx atom", ConstFlags1},
            {  "write_colr", "Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)", ConstFlags1},
            {  "prefer_icc", "If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data", ConstFlags1},
            {  "write_gama", "Write deprecated gama atom", ConstFlags1},
            {  "use_metadata_tags", "Use mdta atom for metadata.", ConstFlags1},
            {  "skip_trailer", "Skip writing the mfra/tfra/mfro trailer for fragmented files", ConstFlags1},
            {  "negative_cts_offsets", "Use negative CTS offsets (reducing the need for edit lists)", ConstFlags1}
        }),
            new OptionDefInt("moov_size", "maximum moov size so it can be placed at the begin", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefFlags("rtpflags", "RTP muxer flags", null, ConstFlags1, new FlagValueCollection 
        {
            {  "latm", "Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC", ConstFlags1},
            {  "rfc2190", "Use RFC 2190 packetization instead of RFC 4629 for H.263", ConstFlags1},
            {  "skip_rtcp", "Don't send RTCP sender reports", ConstFlags1},
            {  "h264_mode0", "Use mode 0 for H.264 in RTP", ConstFlags1},
            {  "send_bye", "Send RTCP BYE packets when finishing", ConstFlags1}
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
            new OptionDefFloat("mov_gamma", "gamma value for gama atom", 0, ConstFlags1, 0, 10),
            new OptionDefInt("frag_interleave", "Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefString("encryption_scheme", "Configures the encryption scheme, allowed values are none, cenc-aes-ctr", null, ConstFlags1),
            new OptionDefBinary("encryption_key", "The media encryption key (hex)", null, ConstFlags1),
            new OptionDefBinary("encryption_kid", "The media encryption key identifier (hex)", null, ConstFlags1),
            new OptionDefBool("use_stream_ids_as_track_ids", "use stream ids as track ids", false, "False", ConstFlags1),
            new OptionDefBool("write_btrt", "force or disable writing btrt", null, "auto", ConstFlags1),
            new OptionDefBool("write_tmcd", "force or disable writing tmcd", null, "auto", ConstFlags1),
            new OptionDefEnum("write_prft", "Write producer reference time box with specified time source", 0, ConstFlags1, 0, 2, null, new EnumValueCollection
        {
            {  1, "wallclock", null, ConstFlags1},
            {  2, "pts", null, ConstFlags1}
        }),
            new OptionDefBool("empty_hdlr_name", "write zero-length name string in hdlr atoms within mdia and minf atoms", false, "False", ConstFlags1),
            new OptionDefInt("movie_timescale", "set movie timescale", 1000, ConstFlags1, 1, int.MaxValue),
        };

        /// <summary>
        /// All identity data comes from static members, so two instances differ only in the option
        /// values set after construction. The same OptionDefinitions collection object is passed to
        /// the base for each instance.
        /// </summary>
        public IsmvMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }


        /// <summary>
        /// MOV muxer flags
        /// </summary>
        [DefaultValue(null)]
        [Description("MOV muxer flags")]
        public movflagsEnum? movflags
        {
            // Reads the stored movflags entry and parses it into the flags enum through
            // FlagsConverter. A combination such as frag_keyframe | empty_moov | default_base_moof
            // is the numeric value 4 + 2 + 1024 = 1030.
            get => FlagsConverter.ParseAsFlags<movflagsEnum>(Options.Flags["movflags"]);
            // Stores the output of FlagsConverter.ToFlagsString, so reads and writes pass through
            // the same converter pair. A null value is handed to the converter as well.
            set => Options.Flags["movflags"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        /// maximum moov size so it can be placed at the begin
        /// </summary>
        [DefaultValue(0)]
        [Description("Maximum moov size so it can be placed at the begin")]
        public int? moov_size
        {
            // This is a plain nullable integer option. It uses the integer store with the same key
            // text as its definition, whose default is 0 and whose range runs to int.MaxValue.
            get => Options.Int["moov_size"];
            set => Options.Int["moov_size"] = value;
        }


        /// <summary>
        /// RTP muxer flags
        /// </summary>
        [DefaultValue(null)]
        [Description("RTP muxer flags")]
        public rtpflagsEnum? rtpflags
        {
            // Follows the same pattern as movflags, using the RTP flag set; for example, latm |
            // skip_rtcp gives 1 + 4 = 5.
            get => FlagsConverter.ParseAsFlags<rtpflagsEnum>(Options.Flags["rtpflags"]);
            set => Options.Flags["rtpflags"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        /// Skip writing iods atom.
        /// </summary>
        [DefaultValue(true)]
        [Description("Skip writing iods atom.")]
        public bool? skip_iods
        {
            // The definition defaults this option to true, shown as "True", so iods writing is
            // skipped unless it is set to false.
            get => Options.Bool["skip_iods"];
            set => Options.Bool["skip_iods"] = value;
        }

        /// <summary>
        /// iods audio profile atom.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Iods audio profile atom.")]
        public int? iods_audio_profile
        {
            // The definition allows -1 through 255, and the default is -1.
            get => Options.Int["iods_audio_profile"];
            set => Options.Int["iods_audio_profile"] = value;
        }

        /// <summary>
        /// iods video profile atom.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Iods video profile atom.")]
        public int? iods_video_profile
        {
            // Shares the -1 to 255 range and the -1 default with the audio profile.
            get => Options.Int["iods_video_profile"];
            set => Options.Int["iods_video_profile"] = value;
        }

        /// <summary>
        /// Maximum fragment duration
        /// </summary>
        [DefaultValue(0)]
        [Description("Maximum fragment duration")]
        public int? frag_duration
        {
            // The duration and size fragment limits all default to 0 and accept 0 up to
            // int.MaxValue.
            get => Options.Int["frag_duration"];
            set => Options.Int["frag_duration"] = value;
        }

        /// <summary>
        /// Minimum fragment duration
        /// </summary>
        [DefaultValue(0)]
        [Description("Minimum fragment duration")]
        public int? min_frag_duration
        {
            get => Options.Int["min_frag_duration"];
            set => Options.Int["min_frag_duration"] = value;
        }

        /// <summary>
        /// Maximum fragment size
        /// </summary>
        [DefaultValue(0)]
        [Description("Maximum fragment size")]
        public int? frag_size
        {
            get => Options.Int["frag_size"];
            set => Options.Int["frag_size"] = value;
        }

        /// <summary>
        /// Number of lookahead entries for ISM files
        /// </summary>
        [DefaultValue(0)]
        [Description("Number of lookahead entries for ISM files")]
        public int? ism_lookahead
        {
            // Unlike the other fragment settings, this definition caps the value at 255.
            get => Options.Int["ism_lookahead"];
            set => Options.Int["ism_lookahead"] = value;
        }

        /// <summary>
        /// Set timescale of all video tracks
        /// </summary>
        [DefaultValue(0)]
        [Description("Set timescale of all video tracks")]
        public int? video_track_timescale
        {
            // The definition default of 0 is the lower bound of its range.
            get => Options.Int["video_track_timescale"];
            set => Options.Int["video_track_timescale"] = value;
        }

        /// <summary>
        /// Override major brand
        /// </summary>
        [Description("Override major brand")]
        public string brand
        {
            // String options have no DefaultValue attribute here; the definition's default is
            // null.
            get => Options.String["brand"];
            set => Options.String["brand"] = value;
        }

        /// <summary>
        /// Use edit list
        /// </summary>
        [DefaultValue(null)]
        [Description("Use edit list")]
        public bool? use_editlist
        {
            // The definition default is null, shown as "auto", so leaving this unset is different
            // from setting it to true or false.
            get => Options.Bool["use_editlist"];
            set => Options.Bool["use_editlist"] = value;
        }

        /// <summary>
        /// Fragment number of the next fragment
        /// </summary>
        [DefaultValue(1)]
        [Description("Fragment number of the next fragment")]
        public int? fragment_index
        {
            // The lower bound is 1, not 0, and the default is also 1.
            get => Options.Int["fragment_index"];
            set => Options.Int["fragment_index"] = value;
        }

        /// <summary>
        /// gamma value for gama atom
        /// </summary>
        [DefaultValue(0)]
        [Description("Gamma value for gama atom")]
        public float? mov_gamma
        {
            // This is the only float option; the definition bounds it to 0 through 10 and defaults
            // it to 0.
            get => Options.Float["mov_gamma"];
            set => Options.Float["mov_gamma"] = value;
        }

        /// <summary>
        /// Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)
        /// </summary>
        [DefaultValue(0)]
        [Description("Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)")]
        public int? frag_interleave
        {
            // Defaults to 0, with no upper limit below int.MaxValue.
            get => Options.Int["frag_interleave"];
            set => Options.Int["frag_interleave"] = value;
        }

        /// <summary>
        /// Configures the encryption scheme, allowed values are none, cenc-aes-ctr
        /// </summary>
        [Description("Configures the encryption scheme, allowed values are none, cenc-aes-ctr")]
        public string encryption_scheme
        {
            // Stored as free text; the allowed values appear only in the description text.
            get => Options.String["encryption_scheme"];
            set => Options.String["encryption_scheme"] = value;
        }

        /// <summary>
        /// The media encryption key (hex)
        /// </summary>
        [Description("The media encryption key (hex)")]
        public string encryption_key
        {
            // The binary option is exposed as a string. Its description says the text carries the
            // key in hex.
            get => Options.Binary["encryption_key"];
            set => Options.Binary["encryption_key"] = value;
        }

        /// <summary>
        /// The media encryption key identifier (hex)
        /// </summary>
        [Description("The media encryption key identifier (hex)")]
        public string encryption_kid
        {
            // Uses the same string-backed binary store as encryption_key, under its own key.
            get => Options.Binary["encryption_kid"];
            set => Options.Binary["encryption_kid"] = value;
        }

        /// <summary>
        /// Use stream ids as track ids
        /// </summary>
        [DefaultValue(false)]
        [Description("Use stream ids as track ids")]
        public bool? use_stream_ids_as_track_ids
        {
            // The definition default is false, shown as "False", unlike the "auto" booleans below.
            get => Options.Bool["use_stream_ids_as_track_ids"];
            set => Options.Bool["use_stream_ids_as_track_ids"] = value;
        }

        /// <summary>
        /// Force or disable writing btrt
        /// </summary>
        [DefaultValue(null)]
        [Description("Force or disable writing btrt")]
        public bool? write_btrt
        {
            // A null value leaves this at "auto", as the definition's null default does.
            get => Options.Bool["write_btrt"];
            set => Options.Bool["write_btrt"] = value;
        }

        /// <summary>
        /// Force or disable writing tmcd
        /// </summary>
        [DefaultValue(null)]
        [Description("Force or disable writing tmcd")]
        public bool? write_tmcd
        {
            get => Options.Bool["write_tmcd"];
            set => Options.Bool["write_tmcd"] = value;
        }

        /// <summary>
        /// Write producer reference time box with specified time source
        /// </summary>
        [DefaultValue(0)]
        [Description("Write producer reference time box with specified time source")]
        public write_prftEnum? write_prft
        {
            // The cast relies on enum member numbers matching the definition's values, so a stored
            // 2 reads back as Pts and a stored 1 as wallclock. A null stays null.
            get => (write_prftEnum?)Options.Int["write_prft"];
            // A null enum becomes a null int. A set value is stored as its number; for example,
            // wallclock stores 1.
            set => Options.Int["write_prft"] = (int?)value;
        }

        /// <summary>
        /// write zero-length name string in hdlr atoms within mdia and minf atoms
        /// </summary>
        [DefaultValue(false)]
        [Description("Write zero-length name string in hdlr atoms within mdia and minf atoms")]
        public bool? empty_hdlr_name
        {
            // The definition default is false, shown as "False".
            get => Options.Bool["empty_hdlr_name"];
            set => Options.Bool["empty_hdlr_name"] = value;
        }

        /// <summary>
        /// set movie timescale
        /// </summary>
        [DefaultValue(1000)]
        [Description("Set movie timescale")]
        public int? movie_timescale
        {
            // The definition default is 1000, and the lower bound is 1, so 0 is outside the
            // declared range.
            get => Options.Int["movie_timescale"];
            set => Options.Int["movie_timescale"] = value;
        }

        /// <summary>
        /// Bits are powers of two in the same order as the movflags definition list: rtphint is 1
        /// and negative_cts_offsets is 4194304 (bit 22). Each name therefore owns one bit, and none
        /// (0) means no flag.
        /// </summary>
        [Flags]
        public enum movflagsEnum : int
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Add RTP hint tracks")]
            rtphint = 1,
            [Description("Make the initial moov atom empty")]
            empty_moov = 2,
            [Description("Fragment at video keyframes")]
            frag_keyframe = 4,
            [Description("Fragment at every frame")]
            frag_every_frame = 8,
            [Description("Write separate moof/mdat atoms for each track")]
            separate_moof = 16,
            [Description("Flush fragments on caller requests")]
            frag_custom = 32,
            [Description("Create a live smooth streaming feed (for pushing to a publishing point)")]
            isml = 64,
            [Description("Run a second pass to put the index (moov atom) at the beginning of the file")]
            faststart = 128,
            [Description("Omit the base data offset in tfhd atoms")]
            omit_tfhd_offset = 256,
            [Description("Disable Nero chapter atom")]
            disable_chpl = 512,
            [Description("Set the default-base-is-moof flag in tfhd atoms")]
            default_base_moof = 1024,
            [Description("Write DASH compatible fragmented MP4")]
            dash = 2048,
            [Description("Write CMAF compatible fragmented MP4")]
            cmaf = 4096,
            [Description("Signal that the next fragment is discontinuous from earlier ones")]
            frag_discont = 8192,
            [Description("Delay writing the initial moov until the first fragment is cut, or until the first fragment flush")]
            delay_moov = 16384,
            [Description("Write a global sidx index at the start of the file")]
            global_sidx = 32768,
            [Description("Skip writing of sidx atom")]
            skip_sidx = 65536,
            [Description("Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)")]
            write_colr = 131072,
            [Description("If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data")]
            prefer_icc = 262144,
            [Description("Write deprecated gama atom")]
            write_gama = 524288,
            [Description("Use mdta atom for metadata.")]
            use_metadata_tags = 1048576,
            [Description("Skip writing the mfra/tfra/mfro trailer for fragmented files")]
            skip_trailer = 2097152,
            [Description("Use negative CTS offsets (reducing the need for edit lists)")]
            negative_cts_offsets = 4194304,
        }

        /// <summary>
        /// Five flags, valued as powers of two from 1 to 16 in the same order as the rtpflags
        /// definition list.
        /// </summary>
        [Flags]
        public enum rtpflagsEnum : int
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC")]
            latm = 1,
            [Description("Use RFC 2190 packetization instead of RFC 4629 for H.263")]
            Rfc2190 = 2,
            [Description("Don't send RTCP sender reports")]
            skip_rtcp = 4,
            [Description("Use mode 0 for H.264 in RTP")]
            h264_mode0 = 8,
            [Description("Send RTCP BYE packets when finishing")]
            send_bye = 16,
        }

        /// <summary>
        /// Not a flags enum, since one time source is chosen. Member numbers equal the values in
        /// the write_prft definition (1 and 2), which the cast in the property depends on.
        /// </summary>
        public enum write_prftEnum : int
        {
            [Description("The wallclock value")]
            wallclock = 1,
            [Description("The pts value")]
            Pts = 2,
        }

    }
}

/*
 * Describes the MP4 output muxer. It supplies the muxer's key, description, file extension, MIME
 * type and default codecs (h264 video, aac audio, no subtitle codec), plus a static table of
 * option definitions, and passes all of these to MuxerBase. Each typed property reads and writes
 * the inherited Options store under the same name its definition uses. The two flag properties
 * convert between their [Flags] enums and the stored flag string through FlagsConverter. The
 * write_prft property converts between write_prftEnum and a stored int by casting. The static
 * OptionDefinitions initializer runs before any instance is built, so the collection exists by the
 * time the constructor passes it to the base class.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]
    public sealed class mp4 : MuxerBase
    {
        /// <summary>
        /// Every option definition, flag value and enum value below is tagged with this one
        /// constant, so changing it retags all of them at once.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// The key given to the base constructor to identify this muxer.
        /// </summary>
        private const string ConstKey = "mp4";
        private const string ConstDescription = "MP4 (MPEG-4 Part 14)";
        /// <summary>
        /// Only one extension is listed, so this muxer offers the single extension "mp4".
        /// </summary>
        private static readonly string[] ConstExtensions = { "mp4" };
        private const string ConstMimeType = "video/mp4";

        /// <summary>
        /// These are static readonly rather than const because C# does not allow const fields of
        /// nullable enum type.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h264;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;
        /// <summary>
        /// A null subtitle codec means the muxer names no default subtitle codec, unlike video and
        /// audio.
        /// </summary>
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// The constructor forwards the constants and the static OptionDefinitions to the base
        /// class. Every instance therefore receives the same definition collection object, and the
        /// typed properties below rely on the names it defines.
        /// </summary>
        public mp4() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>Gets the option definitions.</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFlags("movflags", "MOV muxer flags", null, ConstFlags1, new FlagValueCollection
            {
                { "rtphint", "Add RTP hint tracks", ConstFlags1 },
                { "empty_moov", "Make the initial moov atom empty", ConstFlags1 },
                { "frag_keyframe", "Fragment at video keyframes", ConstFlags1 },
                { "frag_every_frame", "Fragment at every frame", ConstFlags1 },
                { "separate_moof", "Write separate moof/mdat atoms for each track", ConstFlags1 },
                { "frag_custom", "Flush fragments on caller requests", ConstFlags1 },
                { "isml", "Create a live smooth streaming feed (for pushing to a publishing point)", ConstFlags1 },
                { "faststart", "Run a second pass to put the index (moov atom) at the beginning of the file", ConstFlags1 },
                { "omit_tfhd_offset", "Omit the base data offset in tfhd atoms", ConstFlags1 },
                { "disable_chpl", "Disable Nero chapter atom", ConstFlags1 },
                { "default_base_moof", "Set the default-base-is-moof flag in tfhd atoms", ConstFlags1 },
                { "dash", "Write DASH compatible fragmented MP4", ConstFlags1 },
                { "cmaf", "Write CMAF compatible fragmented MP4", ConstFlags1 },
                { "frag_discont", "Signal that the next fragment is discontinuous from earlier ones", ConstFlags1 },
                { "delay_moov", "Delay writing the initial moov until the first fragment is cut, or until the first fragment flush", ConstFlags1 },
                { "global_sidx", "Write a global sidx index at the start of the file", ConstFlags1 },
                { "skip_sidx", "Skip writing of sidx atom", ConstFlags1 },
                { "write_colr", "Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)", ConstFlags1 },
                { "prefer_icc", "If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data", ConstFlags1 },
                { "write_gama", "Write deprecated gama atom", ConstFlags1 },
                { "use_metadata_tags", "Use mdta atom for metadata.", ConstFlags1 },
                { "skip_trailer", "Skip writing the mfra/tfra/mfro trailer for fragmented files", ConstFlags1 },
                { "negative_cts_offsets", "Use negative CTS offsets (reducing the need for edit lists)", ConstFlags1 },

            }),
            new OptionDefInt("moov_size", "maximum moov size so it can be placed at the begin", 0, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefFlags("rtpflags", "RTP muxer flags", null, ConstFlags1, new FlagValueCollection
            {
                { "latm", "Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC", ConstFlags1 },
                { "rfc2190", "Use RFC 2190 packetization instead of RFC 4629 for H.263", ConstFlags1 },
                { "skip_rtcp", "Don't send RTCP sender reports", ConstFlags1 },
                { "h264_mode0", "Use mode 0 for H.264 in RTP", ConstFlags1 },
                { "send_bye", "Send RTCP BYE packets when finishing", ConstFlags1 },
            }),
            new OptionDefBool("skip_iods", "Skip writing iods atom.", true, "True", ConstFlags1),
            new OptionDefInt("iods_audio_profile", "iods audio profile atom.", (int?) (-1), ConstFlags1, (int?) (-1), 255),
            new OptionDefInt("iods_video_profile", "iods video profile atom.", (int?) (-1), ConstFlags1, (int?) (-1), 255),
            new OptionDefInt("frag_duration", "Maximum fragment duration", 0, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefInt("min_frag_duration", "Minimum fragment duration", 0, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefInt("frag_size", "Maximum fragment size", 0, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefInt("ism_lookahead", "Number of lookahead entries for ISM files", 0, ConstFlags1, 0, 255),
            new OptionDefInt("video_track_timescale", "set timescale of all video tracks", 0, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefString("brand", "Override major brand", null, ConstFlags1),
            new OptionDefBool("use_editlist", "use edit list", null, "auto", ConstFlags1),
            new OptionDefInt("fragment_index", "Fragment number of the next fragment", 1, ConstFlags1, 1, Int32.MaxValue),
            new OptionDefFloat("mov_gamma", "gamma value for gama atom", 0.0, ConstFlags1, 0.0, 10.0f),
            new OptionDefInt("frag_interleave", "Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)", 0, ConstFlags1, 0, Int32.MaxValue),
            new OptionDefString("encryption_scheme", "Configures the encryption scheme, allowed values are none, cenc-aes-ctr", null, ConstFlags1),
            new OptionDefBinary("encryption_key", "The media encryption key (hex)", null, ConstFlags1),
            new OptionDefBinary("encryption_kid", "The media encryption key identifier (hex)", null, ConstFlags1),
            new OptionDefBool("use_stream_ids_as_track_ids", "use stream ids as track ids", false, "False", ConstFlags1),
            new OptionDefBool("write_btrt", "force or disable writing btrt", null, "auto", ConstFlags1),
            new OptionDefBool("write_tmcd", "force or disable writing tmcd", null, "auto", ConstFlags1),
            new OptionDefEnum("write_prft", "Write producer reference time box with specified time source", 0, ConstFlags1, 0, 2,null,new EnumValueCollection{ 
                { 1 , "wallclock", null, ConstFlags1 }, { 2 , "pts", null, ConstFlags1 } }),
            new OptionDefBool("empty_hdlr_name", "write zero-length name string in hdlr atoms within mdia and minf atoms", false, "False", ConstFlags1),
            new OptionDefInt("movie_timescale", "set movie timescale", 1000, ConstFlags1, 1, Int32.MaxValue)

        };

        /// <summary>MOV muxer flags</summary>
        [Description("MOV muxer flags")]
        [DefaultValue(null)]
        public movflagsEnum? movflags
        {
            // Parses the string stored under "movflags" into movflagsEnum. That key must equal the
            // definition name "movflags", which is what links this property to its definition. For
            // example, frag_keyframe plus faststart is 4 + 128 = 132.
            get => FlagsConverter.ParseAsFlags<movflagsEnum>(Options.Flags["movflags"]);
            // Turns the enum value back into the flag string kept in Options.Flags. The enum
            // member names match the names in the movflags FlagValueCollection.
            set => Options.Flags["movflags"] = FlagsConverter.ToFlagsString<movflagsEnum>(value);
        }

        /// <summary>maximum moov size so it can be placed at the begin</summary>
        [Description("Maximum moov size so it can be placed at the begin")]
        [DefaultValue(0)]
        public int? moov_size
        {
            // The definition gives 0 as the default and allows 0 through Int32.MaxValue.
            get => Options.Int["moov_size"];
            set => Options.Int["moov_size"] = value;
        }

        /// <summary>RTP muxer flags</summary>
        [Description("RTP muxer flags")]
        [DefaultValue(null)]
        public rtpflagsEnum? rtpflags
        {
            // Parses the stored "rtpflags" string into rtpflagsEnum in the same way as movflags.
            // For example, latm plus send_bye is 1 + 16 = 17.
            get => FlagsConverter.ParseAsFlags<rtpflagsEnum>(Options.Flags["rtpflags"]);
            // Stores the enum back as a flag string under the same "rtpflags" key that the
            // definition uses.
            set => Options.Flags["rtpflags"] = FlagsConverter.ToFlagsString<rtpflagsEnum>(value);
        }

        /// <summary>Skip writing iods atom.</summary>
        [Description("Skip writing iods atom.")]
        [DefaultValue(true)]
        public bool? skip_iods
        {
            // The definition gives true as the default, with "True" as its default text, which
            // matches the DefaultValue(true) attribute above.
            get => Options.Bool["skip_iods"];
            set => Options.Bool["skip_iods"] = value;
        }

        /// <summary>iods audio profile atom.</summary>
        [Description("Iods audio profile atom.")]
        [DefaultValue(-1)]
        public int? iods_audio_profile
        {
            // Its range starts at -1, and -1 is also the default. This differs from the other
            // integer options here, which start at 0 or 1.
            get => Options.Int["iods_audio_profile"];
            set => Options.Int["iods_audio_profile"] = value;
        }

        /// <summary>iods video profile atom.</summary>
        [Description("Iods video profile atom.")]
        [DefaultValue(-1)]
        public int? iods_video_profile
        {
            // Uses the same -1 to 255 range and the same -1 default as iods_audio_profile.
            get => Options.Int["iods_video_profile"];
            set => Options.Int["iods_video_profile"] = value;
        }

        /// <summary>Maximum fragment duration</summary>
        [Description("Maximum fragment duration")]
        [DefaultValue(0)]
        public int? frag_duration
        {
            // Defaults to 0 and is bounded at 0 through Int32.MaxValue.
            get => Options.Int["frag_duration"];
            set => Options.Int["frag_duration"] = value;
        }

        /// <summary>Minimum fragment duration</summary>
        [Description("Minimum fragment duration")]
        [DefaultValue(0)]
        public int? min_frag_duration
        {
            // Shares the 0 through Int32.MaxValue range and the 0 default with frag_duration.
            // Nothing here checks that it stays at or below frag_duration.
            get => Options.Int["min_frag_duration"];
            set => Options.Int["min_frag_duration"] = value;
        }

        /// <summary>Maximum fragment size</summary>
        [Description("Maximum fragment size")]
        [DefaultValue(0)]
        public int? frag_size
        {
            // Defaults to 0 and allows 0 through Int32.MaxValue.
            get => Options.Int["frag_size"];
            set => Options.Int["frag_size"] = value;
        }

        /// <summary>Number of lookahead entries for ISM files</summary>
        [Description("Number of lookahead entries for ISM files")]
        [DefaultValue(0)]
        public int? ism_lookahead
        {
            // Capped at 255 in the definition, unlike the other non-negative integer options,
            // which run to Int32.MaxValue.
            get => Options.Int["ism_lookahead"];
            set => Options.Int["ism_lookahead"] = value;
        }

        /// <summary>set timescale of all video tracks</summary>
        [Description("Set timescale of all video tracks")]
        [DefaultValue(0)]
        public int? video_track_timescale
        {
            // Defaults to 0 and allows 0 through Int32.MaxValue.
            get => Options.Int["video_track_timescale"];
            set => Options.Int["video_track_timescale"] = value;
        }

        /// <summary>Override major brand</summary>
        [Description("Override major brand")]
        public string brand
        {
            // The definition gives no default (null), and no DefaultValue attribute is applied to
            // this property.
            get => Options.String["brand"];
            set => Options.String["brand"] = value;
        }

        /// <summary>use edit list</summary>
        [Description("Use edit list")]
        [DefaultValue(null)]
        public bool? use_editlist
        {
            // Tri-state: the definition pairs a null default with the text "auto", so null stands
            // for the automatic choice, while true or false set it either way.
            get => Options.Bool["use_editlist"];
            set => Options.Bool["use_editlist"] = value;
        }

        /// <summary>Fragment number of the next fragment</summary>
        [Description("Fragment number of the next fragment")]
        [DefaultValue(1)]
        public int? fragment_index
        {
            // This is the only integer option whose minimum and default are both 1 rather than 0
            // or -1.
            get => Options.Int["fragment_index"];
            set => Options.Int["fragment_index"] = value;
        }

        /// <summary>gamma value for gama atom</summary>
        [Description("Gamma value for gama atom")]
        [DefaultValue(0)]
        public float? mov_gamma
        {
            // A float option with range 0.0 to 10.0. Its DefaultValue attribute is the integer 0,
            // matching the definition's 0.0 default.
            get => Options.Float["mov_gamma"];
            set => Options.Float["mov_gamma"] = value;
        }

        /// <summary>Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)</summary>
        [Description("Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)")]
        [DefaultValue(0)]
        public int? frag_interleave
        {
            // Defaults to 0 and allows 0 through Int32.MaxValue.
            get => Options.Int["frag_interleave"];
            set => Options.Int["frag_interleave"] = value;
        }

        /// <summary>Configures the encryption scheme, allowed values are none, cenc-aes-ctr</summary>
        [Description("Configures the encryption scheme, allowed values are none, cenc-aes-ctr")]
        public string encryption_scheme
        {
            // Stored as a plain string. The allowed values appear only in the description text,
            // and this property passes any string straight through to Options.String.
            get => Options.String["encryption_scheme"];
            set => Options.String["encryption_scheme"] = value;
        }

        /// <summary>The media encryption key (hex)</summary>
        [Description("The media encryption key (hex)")]
        public string encryption_key
        {
            // Although typed as string, the value is kept in Options.Binary because the definition
            // is an OptionDefBinary. The text is described as hex.
            get => Options.Binary["encryption_key"];
            set => Options.Binary["encryption_key"] = value;
        }

        /// <summary>The media encryption key identifier (hex)</summary>
        [Description("The media encryption key identifier (hex)")]
        public string encryption_kid
        {
            // Kept in Options.Binary like encryption_key, and likewise described as hex text.
            get => Options.Binary["encryption_kid"];
            set => Options.Binary["encryption_kid"] = value;
        }

        /// <summary>use stream ids as track ids</summary>
        [Description("Use stream ids as track ids")]
        [DefaultValue(false)]
        public bool? use_stream_ids_as_track_ids
        {
            // Defaults to false, with "False" as its default text in the definition.
            get => Options.Bool["use_stream_ids_as_track_ids"];
            set => Options.Bool["use_stream_ids_as_track_ids"] = value;
        }

        /// <summary>force or disable writing btrt</summary>
        [Description("Force or disable writing btrt")]
        [DefaultValue(null)]
        public bool? write_btrt
        {
            // Tri-state like use_editlist: null is the definition's "auto" default, while true
            // forces writing and false disables it.
            get => Options.Bool["write_btrt"];
            set => Options.Bool["write_btrt"] = value;
        }

        /// <summary>force or disable writing tmcd</summary>
        [Description("Force or disable writing tmcd")]
        [DefaultValue(null)]
        public bool? write_tmcd
        {
            // Tri-state with a null "auto" default, handled the same way as write_btrt.
            get => Options.Bool["write_tmcd"];
            set => Options.Bool["write_tmcd"] = value;
        }

        /// <summary>write producer reference time box with specified time source</summary>
        [Description("Write producer reference time box with specified time source")]
        [DefaultValue(0)]
        public write_prftEnum? write_prft
        {
            // Reads the stored int and casts it to write_prftEnum, keeping null as null. A C# enum
            // cast accepts any int, so the definition's default of 0 comes back as a
            // write_prftEnum value with no named member.
            get { var v = Options.Int["write_prft"]; return v == null ? null : (write_prftEnum?)v; }
            // Casts the enum back to int?. Assigning null stores null; assigning wallclock stores
            // 1 and pts stores 2, matching the definition's EnumValueCollection.
            set => Options.Int["write_prft"] = (int?)value;
        }

        /// <summary>write zero-length name string in hdlr atoms within mdia and minf atoms</summary>
        [Description("Write zero-length name string in hdlr atoms within mdia and minf atoms")]
        [DefaultValue(false)]
        public bool? empty_hdlr_name
        {
            // Defaults to false, with "False" as its default text in the definition.
            get => Options.Bool["empty_hdlr_name"];
            set => Options.Bool["empty_hdlr_name"] = value;
        }

        /// <summary>set movie timescale</summary>
        [Description("Set movie timescale")]
        [DefaultValue(1000)]
        public int? movie_timescale
        {
            // The minimum is 1 rather than 0, and the default is 1000, as the definition and the
            // DefaultValue attribute both state.
            get => Options.Int["movie_timescale"];
            set => Options.Int["movie_timescale"] = value;
        }

        /// <summary>
        /// Each member is a distinct power of two, from 1 (2^0) up to 4194304 (2^22), so any
        /// combination can be ORed into one int. The 23 non-zero members match the 23 entries in
        /// the movflags FlagValueCollection by name and order.
        /// </summary>
        [Flags]
        public enum movflagsEnum
        {
            /// <summary>
            /// The FlagValueCollection has no "none" entry; this zero member only gives the enum a
            /// named empty value.
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            /// <summary>Add RTP hint tracks</summary>
            [Description("Add RTP hint tracks")]
            rtphint = 1,
            /// <summary>Make the initial moov atom empty</summary>
            [Description("Make the initial moov atom empty")]
            empty_moov = 2,
            /// <summary>Fragment at video keyframes</summary>
            [Description("Fragment at video keyframes")]
            frag_keyframe = 4,
            /// <summary>Fragment at every frame</summary>
            [Description("Fragment at every frame")]
            frag_every_frame = 8,
            /// <summary>Write separate moof/mdat atoms for each track</summary>
            [Description("Write separate moof/mdat atoms for each track")]
            separate_moof = 16,
            /// <summary>Flush fragments on caller requests</summary>
            [Description("Flush fragments on caller requests")]
            frag_custom = 32,
            /// <summary>Create a live smooth streaming feed (for pushing to a publishing point)</summary>
            [Description("Create a live smooth streaming feed (for pushing to a publishing point)")]
            isml = 64,
            /// <summary>Run a second pass to put the index (moov atom) at the beginning of the file</summary>
            [Description("Run a second pass to put the index (moov atom) at the beginning of the file")]
            faststart = 128,
            /// <summary>Omit the base data offset in tfhd atoms</summary>
            [Description("Omit the base data offset in tfhd atoms")]
            omit_tfhd_offset = 256,
            /// <summary>Disable Nero chapter atom</summary>
            [Description("Disable Nero chapter atom")]
            disable_chpl = 512,
            /// <summary>Set the default-base-is-moof flag in tfhd atoms</summary>
            [Description("Set the default-base-is-moof flag in tfhd atoms")]
            default_base_moof = 1024,
            /// <summary>Write DASH compatible fragmented MP4</summary>
            [Description("Write DASH compatible fragmented MP4")]
            dash = 2048,
            /// <summary>Write CMAF compatible fragmented MP4</summary>
            [Description("Write CMAF compatible fragmented MP4")]
            cmaf = 4096,
            /// <summary>Signal that the next fragment is discontinuous from earlier ones</summary>
            [Description("Signal that the next fragment is discontinuous from earlier ones")]
            frag_discont = 8192,
            /// <summary>Delay writing the initial moov until the first fragment is cut, or until the first fragment flush</summary>
            [Description("Delay writing the initial moov until the first fragment is cut, or until the first fragment flush")]
            delay_moov = 16384,
            /// <summary>Write a global sidx index at the start of the file</summary>
            [Description("Write a global sidx index at the start of the file")]
            global_sidx = 32768,
            /// <summary>Skip writing of sidx atom</summary>
            [Description("Skip writing of sidx atom")]
            skip_sidx = 65536,
            /// <summary>Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)</summary>
            [Description("Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)")]
            write_colr = 131072,
            /// <summary>If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data</summary>
            [Description("If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data")]
            prefer_icc = 262144,
            /// <summary>Write deprecated gama atom</summary>
            [Description("Write deprecated gama atom")]
            write_gama = 524288,
            /// <summary>Use mdta atom for metadata.</summary>
            [Description("Use mdta atom for metadata.")]
            use_metadata_tags = 1048576,
            /// <summary>Skip writing the mfra/tfra/mfro trailer for fragmented files</summary>
            [Description("Skip writing the mfra/tfra/mfro trailer for fragmented files")]
            skip_trailer = 2097152,
            /// <summary>Use negative CTS offsets (reducing the need for edit lists)</summary>
            [Description("Use negative CTS offsets (reducing the need for edit lists)")]
            negative_cts_offsets = 4194304,
        }

        /// <summary>
        /// Five single-bit members, 1 through 16, which match the five rtpflags FlagValueCollection
        /// entries. For example, all five together make 31.
        /// </summary>
        [Flags]
        public enum rtpflagsEnum
        {
            /// <summary>
            /// Like movflagsEnum.none, this zero member has no matching entry in the rtpflags
            /// FlagValueCollection.
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            /// <summary>Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC</summary>
            [Description("Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC")]
            latm = 1,
            /// <summary>Use RFC 2190 packetization instead of RFC 4629 for H.263</summary>
            [Description("Use RFC 2190 packetization instead of RFC 4629 for H.263")]
            rfc2190 = 2,
            /// <summary>Don't send RTCP sender reports</summary>
            [Description("Don't send RTCP sender reports")]
            skip_rtcp = 4,
            /// <summary>Use mode 0 for H.264 in RTP</summary>
            [Description("Use mode 0 for H.264 in RTP")]
            h264_mode0 = 8,
            /// <summary>Send RTCP BYE packets when finishing</summary>
            [Description("Send RTCP BYE packets when finishing")]
            send_bye = 16,
        }

        /// <summary>
        /// This is a plain enum, not [Flags], because write_prft takes a single value. Its members
        /// 1 and 2 match the EnumValueCollection in the definition, whose range is 0 to 2.
        /// </summary>
        public enum write_prftEnum
        {
            /// <summary>the wallclock value</summary>
            [Description("The wallclock value")]
            wallclock = 1,
            /// <summary>the pts value</summary>
            [Description("The pts value")]
            pts = 2,
        }
    }

}

/*
 * Describes the options of an ffmpeg-style muxer registered under the key "ipod", which writes
 * H.264/AAC MP4-family files, and gives typed access to them. A static definition table lists each
 * option's name, help text, default, allowed range and option flag. The constructor hands that
 * table and the fixed format constants to MuxerBase. Each public property reads and writes the
 * inherited Options store under the same key as its definition. Flag-typed options go through enum
 * parsing and formatting. The write_prft enum option is stored as a plain int.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Attributes;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Muxers;

/// <summary>
/// Sealed, serializable muxer. Its identity, file extensions, MIME type and default codecs are
/// fixed constants, so only the option values differ between instances.
/// </summary>
[Serializable]
public sealed class IpodMuxer : MuxerBase
{
    /// <summary>
    /// Every option definition, flag value and enum value below carries this one flag, so changing
    /// it here retags all of them at once.
    /// </summary>
    private const Model.Enums.AvOptionFlags ConstFlags1 = Model.Enums.AvOptionFlags.EncodingParam;

    /// <summary>
    /// Identifier handed to the base constructor, alongside the human-readable description on the
    /// next line.
    /// </summary>
    private const string ConstKey = "ipod";
    private const string ConstDescription = "iPod H.264 MP4 (MPEG-4 Part 14)";

    /// <summary>
    /// Three extensions are passed to the base in this order: m4v, m4a, m4b.
    /// </summary>
    private static readonly string[] ConstExtensions = { "m4v", "m4a", "m4b" };
    private const string ConstMimeType = "video/mp4";
    private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h264;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;
    /// <summary>
    /// Null passes no default subtitle codec to the base, while video and audio defaults are H.264
    /// and AAC.
    /// </summary>
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

    /// <summary>
    /// Each member except none is a distinct power of two, so combinations OR together; for example
    /// empty_moov | frag_keyframe is 2 + 4 = 6. Member names match the movflags flag value names in
    /// the definition table one for one, so a flag added here needs a matching entry there.
    /// </summary>
    [Flags]
    public enum movflagsEnum
    {
        /// <summary>
        /// Zero means no bit is set and has no entry in the movflags definition.
        /// </summary>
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
        /// <summary>
        /// Bit 128. The moov atom is moved by an extra pass, per its own description.
        /// </summary>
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
    /// Five single-bit members, 1 through 16, named exactly like the rtpflags flag values in the
    /// definition table.
    /// </summary>
    [Flags]
    public enum rtpflagsEnum
    {
        /// <summary>
        /// Zero has no counterpart among the rtpflags definition values.
        /// </summary>
        [Description("No flag is set")]
        none = 0,
        [Description("Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC")]
        latm = 1,
        [Description("Use RFC 2190 packetization instead of RFC 4629 for H.263")]
        rfc2190 = 2,
        [Description("Don't send RTCP sender reports")]
        skip_rtcp = 4,
        [Description("Use mode 0 for H.264 in RTP")]
        h264_mode0 = 8,
        [Description("Send RTCP BYE packets when finishing")]
        send_bye = 16,
    }
    /// <summary>
    /// Not marked Flags: the members are exclusive choices whose numbers match the write_prft enum
    /// values 1 and 2 in the definition table. The definition's default of 0 has no named member
    /// here.
    /// </summary>
    public enum write_prftEnum
    {
        [Description("The wallclock value")]
        wallclock = 1,
        [Description("The pts value")]
        pts = 2,
    }

    /// <summary>
    /// One shared, static table describing every option. Numeric entries give name, help text,
    /// default, flag, then minimum and maximum. For example, iods_audio_profile defaults to -1
    /// within -1..255, and fragment_index defaults to 1 within 1..Int32.MaxValue. Bool entries give
    /// a default (null meaning auto) plus its display text. Flag and enum entries list their
    /// allowed names and values. Property keys below must match these names exactly.
    /// </summary>
    private static readonly OptionDefCollection ConstDefinitions = new()
    {
        new OptionDefFlags("movflags", "MOV muxer flags", AvOptionFlags: ConstFlags1, FlagValues: new FlagValueCollection()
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
        new OptionDefFlags("rtpflags", "RTP muxer flags", AvOptionFlags: ConstFlags1, FlagValues: new FlagValueCollection()
        {
            { "latm", "Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC", ConstFlags1 },
            { "rfc2190", "Use RFC 2190 packetization instead of RFC 4629 for H.263", ConstFlags1 },
            { "skip_rtcp", "Don't send RTCP sender reports", ConstFlags1 },
            { "h264_mode0", "Use mode 0 for H.264 in RTP", ConstFlags1 },
            { "send_bye", "Send RTCP BYE packets when finishing", ConstFlags1 },
        }),
        new OptionDefBool("skip_iods", "Skip writing iods atom.", true, "True", ConstFlags1),
        new OptionDefInt("iods_audio_profile", "iods audio profile atom.", -1, ConstFlags1, -1, 255),
        new OptionDefInt("iods_video_profile", "iods video profile atom.", -1, ConstFlags1, -1, 255),
        new OptionDefInt("frag_duration", "Maximum fragment duration", 0, ConstFlags1, 0, Int32.MaxValue),
        new OptionDefInt("min_frag_duration", "Minimum fragment duration", 0, ConstFlags1, 0, Int32.MaxValue),
        new OptionDefInt("frag_size", "Maximum fragment size", 0, ConstFlags1, 0, Int32.MaxValue),
        new OptionDefInt("ism_lookahead", "Number of lookahead entries for ISM files", 0, ConstFlags1, 0, 255),
        new OptionDefInt("video_track_timescale", "set timescale of all video tracks", 0, ConstFlags1, 0, Int32.MaxValue),
        new OptionDefString("brand", "Override major brand", null, ConstFlags1),
        new OptionDefBool("use_editlist", "use edit list", null, "auto", ConstFlags1),
        new OptionDefInt("fragment_index", "Fragment number of the next fragment", 1, ConstFlags1, 1, Int32.MaxValue),
        new OptionDefFloat("mov_gamma", "gamma value for gama atom", 0.0f, ConstFlags1, 0f, 10f),
        new OptionDefInt("frag_interleave", "Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)", 0, ConstFlags1, 0, Int32.MaxValue),
        new OptionDefString("encryption_scheme", "Configures the encryption scheme, allowed values are none, cenc-aes-ctr", null, ConstFlags1),
        new OptionDefBinary("encryption_key", "The media encryption key (hex)", null, ConstFlags1),
        new OptionDefBinary("encryption_kid", "The media encryption key identifier (hex)", null, ConstFlags1),
        new OptionDefBool("use_stream_ids_as_track_ids", "use stream ids as track ids", false, "False", ConstFlags1),
        new OptionDefBool("write_btrt", "force or disable writing btrt", null, "auto", ConstFlags1),
        new OptionDefBool("write_tmcd", "force or disable writing tmcd", null, "auto", ConstFlags1),
        new OptionDefEnum("write_prft", "Write producer reference time box with specified time source", 0, ConstFlags1, 0, 2, AvOptions: new EnumValueCollection
        {
            { 1, "wallclock", null, ConstFlags1 },
            { 2, "pts", null, ConstFlags1 },
        }),
        new OptionDefBool("empty_hdlr_name", "write zero-length name string in hdlr atoms within mdia and minf atoms", false, "False", ConstFlags1),
        new OptionDefInt("movie_timescale", "set movie timescale", 1000, ConstFlags1, 1, Int32.MaxValue),
    };

    /// <summary>
    /// Every instance passes the same constants and the same static OptionDefinitions object to
    /// MuxerBase. That base class supplies the Options store that the properties use.
    /// </summary>
    public IpodMuxer() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType,
        ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
    { }

    /// <summary>
    /// Static initializers run in textual order. ConstDefinitions is declared earlier, so this
    /// property receives the filled table; moving ConstDefinitions below this line would make it
    /// null for every constructor call.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = ConstDefinitions;

    /// <summary>
    /// Exposes the movflags option as a nullable flags enum instead of raw text.
    /// </summary>
    [Description("MOV muxer flags")]
    [DefaultValue(null)]
    public movflagsEnum? movflags
    {
        // Reads the stored flag text under "movflags" and parses it into the enum. The key must
        // match the definition's name.
        get => Options.Flags["movflags"].ParseAsFlags<movflagsEnum>();
        // Formats the enum back to flag text before storing it, so Options only ever holds the
        // string form.
        set => Options.Flags["movflags"] = value.ToFlagsString();
    }

    /// <summary>
    /// A nullable int over the moov_size entry. The DefaultValue of 0 mirrors the definition
    /// default, and the table range is 0..Int32.MaxValue.
    /// </summary>
    [Description("Maximum moov size so it can be placed at the begin")]
    [DefaultValue(0)]
    public int? moov_size { get => Options.Int["moov_size"]; set => Options.Int["moov_size"] = value; }

    /// <summary>
    /// Same parse and format round trip as movflags, using rtpflagsEnum and the "rtpflags" key.
    /// </summary>
    [Description("RTP muxer flags")]
    [DefaultValue(null)]
    public rtpflagsEnum? rtpflags
    {
        get => Options.Flags["rtpflags"].ParseAsFlags<rtpflagsEnum>();
        set => Options.Flags["rtpflags"] = value.ToFlagsString();
    }

    /// <summary>
    /// DefaultValue true mirrors the definition, whose default is true.
    /// </summary>
    [Description("Skip writing iods atom.")]
    [DefaultValue(true)]
    public bool? skip_iods { get => Options.Bool["skip_iods"]; set => Options.Bool["skip_iods"] = value; }

    /// <summary>
    /// The table allows -1 through 255, and -1 is the default.
    /// </summary>
    [Description("Iods audio profile atom.")]
    [DefaultValue(-1)]
    public int? iods_audio_profile { get => Options.Int["iods_audio_profile"]; set => Options.Int["iods_audio_profile"] = value; }

    /// <summary>
    /// The same -1..255 range and -1 default as the audio profile.
    /// </summary>
    [Description("Iods video profile atom.")]
    [DefaultValue(-1)]
    public int? iods_video_profile { get => Options.Int["iods_video_profile"]; set => Options.Int["iods_video_profile"] = value; }

    /// <summary>
    /// Stored as an int with range 0..Int32.MaxValue and default 0.
    /// </summary>
    [Description("Maximum fragment duration")]
    [DefaultValue(0)]
    public int? frag_duration { get => Options.Int["frag_duration"]; set => Options.Int["frag_duration"] = value; }

    /// <summary>
    /// Same range and default as frag_duration.
    /// </summary>
    [Description("Minimum fragment duration")]
    [DefaultValue(0)]
    public int? min_frag_duration { get => Options.Int["min_frag_duration"]; set => Options.Int["min_frag_duration"] = value; }

    /// <summary>
    /// Range 0..Int32.MaxValue, default 0.
    /// </summary>
    [Description("Maximum fragment size")]
    [DefaultValue(0)]
    public int? frag_size { get => Options.Int["frag_size"]; set => Options.Int["frag_size"] = value; }

    /// <summary>
    /// Narrower than the other counts: the table caps it at 255.
    /// </summary>
    [Description("Number of lookahead entries for ISM files")]
    [DefaultValue(0)]
    public int? ism_lookahead { get => Options.Int["ism_lookahead"]; set => Options.Int["ism_lookahead"] = value; }

    /// <summary>
    /// Default 0, range 0..Int32.MaxValue.
    /// </summary>
    [Description("Set timescale of all video tracks")]
    [DefaultValue(0)]
    public int? video_track_timescale { get => Options.Int["video_track_timescale"]; set => Options.Int["video_track_timescale"] = value; }

    /// <summary>
    /// No DefaultValue attribute. The definition's default is null.
    /// </summary>
    [Description("Override major brand")]
    public string? brand { get => Options.String["brand"]; set => Options.String["brand"] = value; }

    /// <summary>
    /// A three-state value: null corresponds to the definition's "auto" default, while true and
    /// false force the choice.
    /// </summary>
    [Description("Use edit list")]
    [DefaultValue(null)]
    public bool? use_editlist { get => Options.Bool["use_editlist"]; set => Options.Bool["use_editlist"] = value; }

    /// <summary>
    /// Range starts at 1, not 0, so the table default and minimum are both 1.
    /// </summary>
    [Description("Fragment number of the next fragment")]
    [DefaultValue(1)]
    public int? fragment_index { get => Options.Int["fragment_index"]; set => Options.Int["fragment_index"] = value; }

    /// <summary>
    /// The only float option. Range 0 to 10, default 0.
    /// </summary>
    [Description("Gamma value for gama atom")]
    [DefaultValue(0)]
    public float? mov_gamma { get => Options.Float["mov_gamma"]; set => Options.Float["mov_gamma"] = value; }

    /// <summary>
    /// Default 0, range 0..Int32.MaxValue.
    /// </summary>
    [Description("Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)")]
    [DefaultValue(0)]
    public int? frag_interleave { get => Options.Int["frag_interleave"]; set => Options.Int["frag_interleave"] = value; }

    /// <summary>
    /// Plain string. The allowed scheme names appear only in the help text, not as an enum.
    /// </summary>
    [Description("Configures the encryption scheme, allowed values are none, cenc-aes-ctr")]
    public string? encryption_scheme { get => Options.String["encryption_scheme"]; set => Options.String["encryption_scheme"] = value; }

    /// <summary>
    /// Kept in the Binary section of Options but typed as string, carrying hex text per its
    /// description.
    /// </summary>
    [Description("The media encryption key (hex)")]
    public string? encryption_key { get => Options.Binary["encryption_key"]; set => Options.Binary["encryption_key"] = value; }

    /// <summary>
    /// Same Binary-backed string storage as encryption_key.
    /// </summary>
    [Description("The media encryption key identifier (hex)")]
    public string? encryption_kid { get => Options.Binary["encryption_kid"]; set => Options.Binary["encryption_kid"] = value; }

    /// <summary>
    /// DefaultValue false mirrors the definition default.
    /// </summary>
    [Description("Use stream ids as track ids")]
    [DefaultValue(false)]
    public bool? use_stream_ids_as_track_ids { get => Options.Bool["use_stream_ids_as_track_ids"]; set => Options.Bool["use_stream_ids_as_track_ids"] = value; }

    /// <summary>
    /// Null stands for the definition's "auto" default.
    /// </summary>
    [Description("Force or disable writing btrt")]
    [DefaultValue(null)]
    public bool? write_btrt { get => Options.Bool["write_btrt"]; set => Options.Bool["write_btrt"] = value; }

    /// <summary>
    /// Same three-state meaning as write_btrt.
    /// </summary>
    [Description("Force or disable writing tmcd")]
    [DefaultValue(null)]
    public bool? write_tmcd { get => Options.Bool["write_tmcd"]; set => Options.Bool["write_tmcd"] = value; }

    /// <summary>
    /// Stored as an int. wallclock goes in as 1 and pts as 2 through the nullable casts, and null
    /// stays null in both directions.
    /// </summary>
    [Description("Write producer reference time box with specified time source")]
    [DefaultValue(0)]
    public write_prftEnum? write_prft { get => (write_prftEnum?)Options.Int["write_prft"]; set => Options.Int["write_prft"] = (Int32?)value; }

    /// <summary>
    /// DefaultValue false mirrors the definition.
    /// </summary>
    [Description("Write zero-length name string in hdlr atoms within mdia and minf atoms")]
    [DefaultValue(false)]
    public bool? empty_hdlr_name { get => Options.Bool["empty_hdlr_name"]; set => Options.Bool["empty_hdlr_name"] = value; }

    /// <summary>
    /// Default 1000, minimum 1, so zero is outside the table range.
    /// </summary>
    [Description("Set movie timescale")]
    [DefaultValue(1000)]
    public int? movie_timescale { get => Options.Int["movie_timescale"]; set => Options.Int["movie_timescale"] = value; }
}

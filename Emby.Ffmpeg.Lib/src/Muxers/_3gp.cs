/*
 * Describes the 3GP muxer to the rest of the library. The constructor hands MuxerBase a fixed key,
 * a description, one file extension, the preferred video and audio codecs and a static table of
 * option definitions. Each typed property below reads or writes one slot of the inherited Options
 * store, using the same string key as the matching definition, so a renamed option must change in
 * both places. Flag options are stored as strings and converted to and from the nested [Flags]
 * enums by FlagsConverter. The write_prft enum is cast to and from an int slot.
 */
namespace Emby.Ffmpeg.Lib.Muxers
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Common;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Muxers;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    [Serializable]
    public sealed class _3gp : MuxerBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding; 

        /// <summary>
        /// Key handed to the base constructor as this muxer's identifier. The extension list below
        /// holds the same text.
        /// </summary>
        private const string ConstKey = "3gp";
        private const string ConstDescription = "3GP (3GPP file format)";
        private static readonly string[] ConstExtensions = { "3gp"};
        /// <summary>
        /// Passed to the base as a null MIME type.
        /// </summary>
        private const string ConstMimeType = null;
        /// <summary>
        /// The codec fields are nullable so that a muxer can pass no preferred codec, as the
        /// subtitle slot does here.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg4;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// Every instance receives the same static OptionDefinitions collection, so instances share
        /// the definitions and differ only in the values stored through Options. Static
        /// initializers finish before any instance constructor runs, so the collection is already
        /// built when this call reads it.
        /// </summary>
        public _3gp() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) {}

        /// <summary>
        /// Definition table for every option this muxer exposes: name, help text, default, flags
        /// and, for numeric kinds, a min..max range. The 23 movflags entries match the movflagsEnum
        /// members (bits 0 to 22) and the five rtpflags entries match rtpflagsEnum (bits 0 to 4).
        /// Defaults here line up with the DefaultValue attributes on the properties, for example
        /// 1000 for movie_timescale.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFlags("movflags", "MOV muxer flags", null, AvOptionFlags.Encoding, new FlagValueCollection
            {
                { "rtphint", "Add RTP hint tracks", AvOptionFlags.Encoding },
                { "empty_moov", "Make the initial moov atom empty", AvOptionFlags.Encoding },
                { "frag_keyframe", "Fragment at video keyframes", AvOptionFlags.Encoding },
                { "frag_every_frame", "Fragment at every frame", AvOptionFlags.Encoding },
                { "separate_moof", "Write separate moof/mdat atoms for each track", AvOptionFlags.Encoding },
                { "frag_custom", "Flush fragments on caller requests", AvOptionFlags.Encoding },
                { "isml", "Create a live smooth streaming feed (for pushing to a publishing point)", AvOptionFlags.Encoding },
                { "faststart", "Run a second pass to put the index (moov atom) at the beginning of the file", AvOptionFlags.Encoding },
                { "omit_tfhd_offset", "Omit the base data offset in tfhd atoms", AvOptionFlags.Encoding },
                { "disable_chpl", "Disable Nero chapter atom", AvOptionFlags.Encoding },
                { "default_base_moof", "Set the default-base-is-moof flag in tfhd atoms", AvOptionFlags.Encoding },
                { "dash", "Write DASH compatible fragmented MP4", AvOptionFlags.Encoding },
                { "cmaf", "Write CMAF compatible fragmented MP4", AvOptionFlags.Encoding },
                { "frag_discont", "Signal that the next fragment is discontinuous from earlier ones", AvOptionFlags.Encoding },
                { "delay_moov", "Delay writing the initial moov until the first fragment is cut, or until the first fragment flush", AvOptionFlags.Encoding },
                { "global_sidx", "Write a global sidx index at the start of the file", AvOptionFlags.Encoding },
                { "skip_sidx", "Skip writing of sidx atom", AvOptionFlags.Encoding },
                { "write_colr", "Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)", AvOptionFlags.Encoding },
                { "prefer_icc", "If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data", AvOptionFlags.Encoding },
                { "write_gama", "Write deprecated gama atom", AvOptionFlags.Encoding },
                { "use_metadata_tags", "Use mdta atom for metadata.", AvOptionFlags.Encoding },
                { "skip_trailer", "Skip writing the mfra/tfra/mfro trailer for fragmented files", AvOptionFlags.Encoding },
                { "negative_cts_offsets", "Use negative CTS offsets (reducing the need for edit lists)", AvOptionFlags.Encoding }
            }),
            new OptionDefInt("moov_size", "maximum moov size so it can be placed at the begin", 0, AvOptionFlags.Encoding, min:0, max:int.MaxValue),
            new OptionDefFlags("rtpflags", "RTP muxer flags", null, AvOptionFlags.Encoding,
                new FlagValueCollection
                {
                    { "latm", "Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC", AvOptionFlags.Encoding },
                    { "rfc2190", "Use RFC 2190 packetization instead of RFC 4629 for H.263", AvOptionFlags.Encoding },
                    { "skip_rtcp", "Don't send RTCP sender reports", AvOptionFlags.Encoding },
                    { "h264_mode0", "Use mode 0 for H.264 in RTP", AvOptionFlags.Encoding },
                    { "send_bye", "Send RTCP BYE packets when finishing", AvOptionFlags.Encoding }
                }),
            new OptionDefBool("skip_iods", "Skip writing iods atom.", true, "True", AvOptionFlags.Encoding),
            new OptionDefInt("iods_audio_profile", "iods audio profile atom.", -1, AvOptionFlags.Encoding, min:-1, max:255),
            new OptionDefInt("iods_video_profile", "iods video profile atom.", -1, AvOptionFlags.Encoding, min:-1, max:255),
            new OptionDefInt("frag_duration", "Maximum fragment duration", 0, AvOptionFlags.Encoding, min:0, max:int.MaxValue),
            new OptionDefInt("min_frag_duration", "Minimum fragment duration", 0, AvOptionFlags.Encoding, min:0, max:int.MaxValue),
            new OptionDefInt("frag_size", "Maximum fragment size", 0, AvOptionFlags.Encoding, min:0, max:int.MaxValue),
            new OptionDefInt("ism_lookahead", "Number of lookahead entries for ISM files", 0, AvOptionFlags.Encoding, min:0, max:255),
            new OptionDefInt("video_track_timescale", "set timescale of all video tracks", 0, AvOptionFlags.Encoding, min:0, max:int.MaxValue),
            new OptionDefString("brand", "Override major brand", null, AvOptionFlags.Encoding),
            new OptionDefBool("use_editlist", "use edit list", null, "auto", AvOptionFlags.Encoding),
            new OptionDefInt("fragment_index", "Fragment number of the next fragment", 1, AvOptionFlags.Encoding, min:1, max:int.MaxValue),
            new OptionDefFloat("mov_gamma", "gamma value for gama atom", 0, AvOptionFlags.Encoding, min:0f, max:10),
            new OptionDefInt("frag_interleave", "Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)", 0, AvOptionFlags.Encoding, min:0, max:int.MaxValue),
            new OptionDefString("encryption_scheme", "Configures the encryption scheme, allowed values are none, cenc-aes-ctr", null, AvOptionFlags.Encoding),
            new OptionDefBinary("encryption_key", "The media encryption key (hex)", null, AvOptionFlags.Encoding),
            new OptionDefBinary("encryption_kid", "The media encryption key identifier (hex)", null, AvOptionFlags.Encoding),
            new OptionDefBool("use_stream_ids_as_track_ids", "use stream ids as track ids", false, "False", AvOptionFlags.Encoding),
            new OptionDefBool("write_btrt", "force or disable writing btrt", null, "auto", AvOptionFlags.Encoding),
            new OptionDefBool("write_tmcd", "force or disable writing tmcd", null, "auto", AvOptionFlags.Encoding),
            new OptionDefEnum("write_prft", "Write producer reference time box with specified time source", 0, AvOptionFlags.Encoding, 0, 2, null, new EnumValueCollection
            {
                { 1, "wallclock", null, AvOptionFlags.Encoding },
                { 2, "pts", null, AvOptionFlags.Encoding }
            }),
            new OptionDefBool("empty_hdlr_name", "write zero-length name string in hdlr atoms within mdia and minf atoms", false, "False", AvOptionFlags.Encoding),
            new OptionDefInt("movie_timescale", "set movie timescale", 1000, AvOptionFlags.Encoding, 1, int.MaxValue)
        };

        /// <summary>
        /// A flag set stored as a single string entry. Null means no value is held in the Flags
        /// slot, which is different from the none member.
        /// </summary>
        [Description("MOV muxer flags")]
        [DefaultValue(null)]
        public movflagsEnum? movflags
        {
            // Parses the stored flag string into a combined movflagsEnum value; the setter turns
            // the enum back into the string form. Both directions rely on FlagsConverter and the
            // enum type given as its argument.
            get => FlagsConverter.ParseAsFlags<movflagsEnum>(Options.Flags["movflags"]);
            set => Options.Flags["movflags"] = FlagsConverter.ToFlagsString<movflagsEnum>(value);
        }

        /// <summary>
        /// Each member is a distinct power of two, so options combine with bitwise OR and none (0)
        /// is the empty set. Example: frag_keyframe (4) | empty_moov (2) | faststart (128) gives
        /// 134. Member names match the flag names listed for movflags in OptionDefinitions.
        /// </summary>
        [Flags]
        public enum movflagsEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Add RTP hint tracks")]
            rtphint = 1 << 0,
            [Description("Make the initial moov atom empty")]
            empty_moov = 1 << 1,
            [Description("Fragment at video keyframes")]
            frag_keyframe = 1 << 2,
            [Description("Fragment at every frame")]
            frag_every_frame = 1 << 3,
            [Description("Write separate moof/mdat atoms for each track")]
            separate_moof = 1 << 4,
            [Description("Flush fragments on caller requests")]
            frag_custom = 1 << 5,
            [Description("Create a live smooth streaming feed (for pushing to a publishing point)")]
            isml = 1 << 6,
            [Description("Run a second pass to put the index (moov atom) at the beginning of the file")]
            faststart = 1 << 7,
            [Description("Omit the base data offset in tfhd atoms")]
            omit_tfhd_offset = 1 << 8,
            [Description("Disable Nero chapter atom")]
            disable_chpl = 1 << 9,
            [Description("Set the default-base-is-moof flag in tfhd atoms")]
            default_base_moof = 1 << 10,
            [Description("Write DASH compatible fragmented MP4")]
            dash = 1 << 11,
            [Description("Write CMAF compatible fragmented MP4")]
            cmaf = 1 << 12,
            [Description("Signal that the next fragment is discontinuous from earlier ones")]
            frag_discont = 1 << 13,
            [Description("Delay writing the initial moov until the first fragment is cut, or until the first fragment flush")]
            delay_moov = 1 << 14,
            [Description("Write a global sidx index at the start of the file")]
            global_sidx = 1 << 15,
            [Description("Skip writing of sidx atom")]
            skip_sidx = 1 << 16,
            [Description("Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)")]
            write_colr = 1 << 17,
            [Description("If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data")]
            prefer_icc = 1 << 18,
            [Description("Write deprecated gama atom")]
            write_gama = 1 << 19,
            [Description("Use mdta atom for metadata.")]
            use_metadata_tags = 1 << 20,
            [Description("Skip writing the mfra/tfra/mfro trailer for fragmented files")]
            skip_trailer = 1 << 21,
            [Description("Use negative CTS offsets (reducing the need for edit lists)")]
            negative_cts_offsets = 1 << 22
        }


        /// <summary>
        /// Nullable int over the Int slot. The definition allows 0 to int.MaxValue and defaults to
        /// 0.
        /// </summary>
        [Description("Maximum moov size so it can be placed at the begin")]
        [DefaultValue(0)]
        public int? moov_size
        {
            get => Options.Int["moov_size"];
            set => Options.Int["moov_size"] = value;
        }


        /// <summary>
        /// Second flag-set option, stored and converted the same way as movflags but with
        /// rtpflagsEnum.
        /// </summary>
        [Description("RTP muxer flags")]
        [DefaultValue(null)]
        public rtpflagsEnum? rtpflags
        {
            get => FlagsConverter.ParseAsFlags<rtpflagsEnum>(Options.Flags["rtpflags"]);
            set => Options.Flags["rtpflags"] = FlagsConverter.ToFlagsString<rtpflagsEnum>(value);
        }

        /// <summary>
        /// Five bit flags, so any combination lies between 0 (none) and 31 (all five set,
        /// 1+2+4+8+16). Names match the rtpflags entries in OptionDefinitions.
        /// </summary>
        [Flags]
        public enum rtpflagsEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC")]
            latm = 1 << 0,
            [Description("Use RFC 2190 packetization instead of RFC 4629 for H.263")]
            rfc2190 = 1 << 1,
            [Description("Don't send RTCP sender reports")]
            skip_rtcp = 1 << 2,
            [Description("Use mode 0 for H.264 in RTP")]
            h264_mode0 = 1 << 3,
            [Description("Send RTCP BYE packets when finishing")]
            send_bye = 1 << 4
        }


        /// <summary>
        /// Unlike most booleans here, this one defaults to true; the definition also carries "True"
        /// as its display text.
        /// </summary>
        [Description("Skip writing iods atom.")]
        [DefaultValue(true)]
        public bool? skip_iods
        {
            get => Options.Bool["skip_iods"];
            set => Options.Bool["skip_iods"] = value;
        } 

        /// <summary>
        /// Range -1 to 255 in the definition. The default of -1 is the lowest value allowed, so it
        /// sits below every real profile number in the range.
        /// </summary>
        [Description("Iods audio profile atom.")]
        [DefaultValue(-1)]
        public int? iods_audio_profile
        {
            get => Options.Int["iods_audio_profile"];
            set => Options.Int["iods_audio_profile"] = value;
        } 

        /// <summary>
        /// Same range and default as iods_audio_profile, kept in its own Int slot.
        /// </summary>
        [Description("Iods video profile atom.")]
        [DefaultValue(-1)]
        public int? iods_video_profile
        {
            get => Options.Int["iods_video_profile"];
            set => Options.Int["iods_video_profile"] = value;
        } 

        /// <summary>
        /// Definition range is 0 to int.MaxValue with a default of 0; min_frag_duration and
        /// frag_size below use the same bounds.
        /// </summary>
        [Description("Maximum fragment duration")]
        [DefaultValue(0)]
        public int? frag_duration
        {
            get => Options.Int["frag_duration"];
            set => Options.Int["frag_duration"] = value;
        } 

        [Description("Minimum fragment duration")]
        [DefaultValue(0)]
        public int? min_frag_duration
        {
            get => Options.Int["min_frag_duration"];
            set => Options.Int["min_frag_duration"] = value;
        } 

        [Description("Maximum fragment size")]
        [DefaultValue(0)]
        public int? frag_size
        {
            get => Options.Int["frag_size"];
            set => Options.Int["frag_size"] = value;
        } 

        /// <summary>
        /// Narrower than the other fragment integers: the definition caps it at 255.
        /// </summary>
        [Description("Number of lookahead entries for ISM files")]
        [DefaultValue(0)]
        public int? ism_lookahead
        {
            get => Options.Int["ism_lookahead"];
            set => Options.Int["ism_lookahead"] = value;
        } 

        /// <summary>
        /// Default 0, range 0 to int.MaxValue, stored through the shared Int slot like the other
        /// integer options.
        /// </summary>
        [Description("Set timescale of all video tracks")]
        [DefaultValue(0)]
        public int? video_track_timescale
        {
            get => Options.Int["video_track_timescale"];
            set => Options.Int["video_track_timescale"] = value;
        } 

        /// <summary>
        /// No DefaultValue attribute. The definition default is null, so an unset brand reads back
        /// as whatever the String slot holds for a missing value.
        /// </summary>
        [Description("Override major brand")]
        public string brand
        {
            get => Options.String["brand"];
            set => Options.String["brand"] = value;
        } 


        /// <summary>
        /// Three states: true, false, or null. The definition pairs the null default with the
        /// display text "auto".
        /// </summary>
        [Description("Use edit list")]
        [DefaultValue(null)]
        public bool? use_editlist
        {
            get => Options.Bool["use_editlist"];
            set => Options.Bool["use_editlist"] = value;
        } 

        /// <summary>
        /// One of two integer options whose lower bound is 1 rather than 0 (movie_timescale is the
        /// other). It defaults to 1.
        /// </summary>
        [Description("Fragment number of the next fragment")]
        [DefaultValue(1)]
        public int? fragment_index
        {
            get => Options.Int["fragment_index"];
            set => Options.Int["fragment_index"] = value;
        } 

        /// <summary>
        /// The only float option: range 0 to 10, default 0, read and written through the Float
        /// slot.
        /// </summary>
        [Description("Gamma value for gama atom")]
        [DefaultValue(0)]
        public float? mov_gamma
        {
            get => Options.Float["mov_gamma"];
            set => Options.Float["mov_gamma"] = value;
        } 

        /// <summary>
        /// Default 0, range 0 to int.MaxValue. Per the description, smaller positive values
        /// interleave more tightly.
        /// </summary>
        [Description("Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)")]
        [DefaultValue(0)]
        public int? frag_interleave
        {
            get => Options.Int["frag_interleave"];
            set => Options.Int["frag_interleave"] = value;
        } 

        /// <summary>
        /// Plain string. The allowed values appear only in the description text; nothing in this
        /// property checks them.
        /// </summary>
        [Description("Configures the encryption scheme, allowed values are none, cenc-aes-ctr")]
        public string encryption_scheme
        {
            get => Options.String["encryption_scheme"];
            set => Options.String["encryption_scheme"] = value;
        } 

        /// <summary>
        /// Exposed as a string but backed by the Binary slot and an OptionDefBinary definition with
        /// a null default. The description states that the value is hex text.
        /// </summary>
        [Description("The media encryption key (hex)")]
        public string encryption_key
        {
            get => Options.Binary["encryption_key"];
            set => Options.Binary["encryption_key"] = value;
        } 

        /// <summary>
        /// Same storage pattern as encryption_key, in its own Binary slot.
        /// </summary>
        [Description("The media encryption key identifier (hex)")]
        public string encryption_kid
        {
            get => Options.Binary["encryption_kid"];
            set => Options.Binary["encryption_kid"] = value;
        } 

        /// <summary>
        /// Defaults to false; the definition display text is "False".
        /// </summary>
        [Description("Use stream ids as track ids")]
        [DefaultValue(false)]
        public bool? use_stream_ids_as_track_ids
        {
            get => Options.Bool["use_stream_ids_as_track_ids"];
            set => Options.Bool["use_stream_ids_as_track_ids"] = value;
        } 

        /// <summary>
        /// Nullable for three states. As with use_editlist, the null default is shown as "auto" in
        /// the definition.
        /// </summary>
        [Description("Force or disable writing btrt")]
        [DefaultValue(null)]
        public bool? write_btrt
        {
            get => Options.Bool["write_btrt"];
            set => Options.Bool["write_btrt"] = value;
        } 

        /// <summary>
        /// Same three-state pattern as write_btrt, with its own key.
        /// </summary>
        [Description("Force or disable writing tmcd")]
        [DefaultValue(null)]
        public bool? write_tmcd
        {
            get => Options.Bool["write_tmcd"];
            set => Options.Bool["write_tmcd"] = value;
        }

        /// <summary>
        /// Not a [Flags] enum: exactly one time source is chosen. Values 1 and 2 match the entries
        /// in the write_prft EnumValueCollection, whose range is 0 to 2.
        /// </summary>
        public enum write_prftEnum
        {
            [Description("The wallclock value")]
            wallclock = 1,
            [Description("The pts value")]
            pts = 2
        }

        /// <summary>
        /// The value is stored as a plain int, not as a string, unlike the flag options.
        /// </summary>
        [Description("Write producer reference time box with specified time source")]
        [DefaultValue(0)]
        public write_prftEnum? write_prft
        {
            // Nullable casts keep null as null. C# enum casts do not check membership, so any int
            // in the slot comes back as a write_prftEnum value; for example, a stored 2 reads as
            // pts.
            get => (write_prftEnum?)Options.Int["write_prft"];
            set => Options.Int["write_prft"] = (int?)value;
        }

        /// <summary>
        /// Defaults to false, the same as use_stream_ids_as_track_ids.
        /// </summary>
        [Description("Write zero-length name string in hdlr atoms within mdia and minf atoms")]
        [DefaultValue(false)]
        public bool? empty_hdlr_name
        {
            get => Options.Bool["empty_hdlr_name"];
            set => Options.Bool["empty_hdlr_name"] = value;
        } 

        /// <summary>
        /// Lower bound 1 in the definition, so 0 falls outside the allowed range. The default of
        /// 1000 matches the DefaultValue attribute.
        /// </summary>
        [Description("Set movie timescale")]
        [DefaultValue(1000)]
        public int? movie_timescale
        {
            get => Options.Int["movie_timescale"];
            set => Options.Int["movie_timescale"] = value;
        } 

    }
}

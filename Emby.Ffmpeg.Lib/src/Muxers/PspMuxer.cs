/*
 * Describes a muxer named "psp" that writes MP4 files. It hands its key, file extensions and
 * default codecs to MuxerBase. A static table of option definitions gives each option's name, help
 * text, default and allowed range. Typed properties read and write those options in the base's
 * Options store, using the same string names as the table. Flag-style options are kept as strings
 * in that store, and FlagsConverter turns them into the nested flag enums and back.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.Text;

namespace Emby.Ffmpeg.Lib.Muxers
{
    /// <summary>
    /// The class is marked serializable, so any field added here must be a serializable type or be
    /// marked as excluded.
    /// </summary>
    [Serializable]
    public sealed class PspMuxer : MuxerBase
    {
        /// <summary>
        /// Every option definition and every flag or enum value below uses this one flag, so all
        /// options here apply only when encoding.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        /// <summary>
        /// The key is also the second file extension, so changing it changes the extension list
        /// too.
        /// </summary>
        private const string ConstKey = "psp";
        private const string ConstDescription = "PSP MP4 (MPEG-4 Part 14)";
        /// <summary>
        /// The resulting extensions are "mp4" and then "psp", in that order.
        /// </summary>
        private static readonly string[] ConstExtensions = new[] { "mp4", ConstKey };
        /// <summary>
        /// No MIME type is given; null is passed straight to the base constructor.
        /// </summary>
        private const string ConstMimeType = null;
        /// <summary>
        /// The default streams are H.264 video and AAC audio, with no default subtitle codec (see
        /// the null below).
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h264;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// The base constructor receives the static OptionDefinitions property, so every PspMuxer
        /// instance shares the same definition collection. C# runs static initializers before the
        /// first instance constructor, so the collection is already built when this call reads it.
        /// </summary>
        public PspMuxer()
            : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each name in this table must match the string key used by the property of the same name
        /// below, or that property reads and writes an option with no definition. Numeric entries
        /// give default, then minimum, then maximum: for example, moov_size defaults to 0 within
        /// 0..int.MaxValue, and the iods profiles default to -1 within -1..255. skip_iods defaults
        /// to true, while use_editlist, write_btrt and write_tmcd default to null, shown as "auto".
        /// fragment_index and movie_timescale have a minimum of 1, with defaults of 1 and 1000.
        /// mov_gamma is a float limited to 0..10. write_prft allows 0..2 but names only 1 and 2.
        /// The movflags and rtpflags entries appear in the same order as the members of the flag
        /// enums below.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFlags(
                "movflags", "MOV muxer flags", description: null, ConstFlags1,
                new FlagValueCollection()
                {
                    {"rtphint","Add RTP hint tracks", ConstFlags1},
                    {"empty_moov","Make the initial moov atom empty", ConstFlags1},
                    {"frag_keyframe","Fragment at video keyframes", ConstFlags1},
                    {"frag_every_frame","Fragment at every frame", ConstFlags1},
                    {"separate_moof","Write separate moof/mdat atoms for each track", ConstFlags1},
                    {"frag_custom","Flush fragments on caller requests", ConstFlags1},
                    {"isml","Create a live smooth streaming feed (for pushing to a publishing point)", ConstFlags1},
                    {"faststart","Run a second pass to put the index (moov atom) at the beginning of the file", ConstFlags1},
                    {"omit_tfhd_offset","Omit the base data offset in tfhd atoms", ConstFlags1},
                    {"disable_chpl","Disable Nero chapter atom", ConstFlags1},
                    {"default_base_moof","Set the default-base-is-moof flag in tfhd atoms", ConstFlags1},
                    {"dash","Write DASH compatible fragmented MP4", ConstFlags1},
                    {"cmaf","Write CMAF compatible fragmented MP4", ConstFlags1},
                    {"frag_discont","Signal that the next fragment is discontinuous from earlier ones", ConstFlags1},
                    {"delay_moov","Delay writing the initial moov until the first fragment is cut, or until the first fragment flush", ConstFlags1},
                    {"global_sidx","Write a global sidx index at the start of the file", ConstFlags1},
                    {"skip_sidx","Skip writing of sidx atom", ConstFlags1},
                    {"write_colr","Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)", ConstFlags1},
                    {"prefer_icc","If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data", ConstFlags1},
                    {"write_gama","Write deprecated gama atom", ConstFlags1},
                    {"use_metadata_tags","Use mdta atom for metadata.", ConstFlags1},
                    {"skip_trailer","Skip writing the mfra/tfra/mfro trailer for fragmented files", ConstFlags1},
                    {"negative_cts_offsets","Use negative CTS offsets (reducing the need for edit lists)", ConstFlags1},
                }),
            new OptionDefInt("moov_size", "maximum moov size so it can be placed at the begin", 0, ConstFlags1, 0, int.MaxValue),
            new OptionDefFlags(
                "rtpflags", "RTP muxer flags", description: null, ConstFlags1,
                new FlagValueCollection()
                {
                    {"latm","Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC", ConstFlags1},
                    {"rfc2190","Use RFC 2190 packetization instead of RFC 4629 for H.263", ConstFlags1},
                    {"skip_rtcp","Don't send RTCP sender reports", ConstFlags1},
                    {"h264_mode0","Use mode 0 for H.264 in RTP", ConstFlags1},
                    {"send_bye","Send RTCP BYE packets when finishing", ConstFlags1},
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
            new OptionDefEnum(
                "write_prft", "Write producer reference time box with specified time source", 0, ConstFlags1, 0, 2, null,
                new EnumValueCollection()
                {
                    {1,"wallclock", null, ConstFlags1},
                    {2,"pts", null, ConstFlags1}
                }),
            new OptionDefBool("empty_hdlr_name", "write zero-length name string in hdlr atoms within mdia and minf atoms", false, "False", ConstFlags1),
            new OptionDefInt("movie_timescale", "set movie timescale", 1000, ConstFlags1, 1, int.MaxValue)
       };

        /// <summary>
        /// DefaultValue is null because the definition gives no default flags; this must agree with
        /// the table above.
        /// </summary>
        [DefaultValue(null)]
        [Description("MOV muxer flags")]
        public movflagsEnum? movflags
        {
            // The getter parses the string stored under "movflags" into movflagsEnum. The setter
            // turns the enum back into a flag string, so callers never handle the raw text.
            get => FlagsConverter.ParseAsFlags<movflagsEnum>(Options.Flags["movflags"]);
            set => Options.Flags["movflags"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        /// Each DefaultValue attribute repeats the default from OptionDefinitions; if one is
        /// changed, change the other so they stay in step.
        /// </summary>
        [DefaultValue(0)]
        [Description("Maximum moov size so it can be placed at the begin")]
        public int? moov_size
        {
            // The value is kept in the integer part of the shared Options store, under the same
            // key as its definition. The nullable type lets the property carry no value at all.
            get => Options.Int["moov_size"];
            set => Options.Int["moov_size"] = value;
        }

        [DefaultValue(null)]
        [Description("RTP muxer flags")]
        public rtpflagsEnum? rtpflags
        {
            // Works like movflags, but uses the "rtpflags" key and rtpflagsEnum, whose bits run
            // from 1 to 16.
            get => FlagsConverter.ParseAsFlags<rtpflagsEnum>(Options.Flags["rtpflags"]);
            set => Options.Flags["rtpflags"] = FlagsConverter.ToFlagsString(value);
        }

        /// <summary>
        /// Unlike the three-state booleans below, this one defaults to true.
        /// </summary>
        [DefaultValue(true)]
        [Description("Skip writing iods atom.")]
        public bool? skip_iods
        {
            get => Options.Bool["skip_iods"];
            set => Options.Bool["skip_iods"] = value;
        }

        [DefaultValue(-1)]
        [Description("Iods audio profile atom.")]
        public int? iods_audio_profile
        {
            // The lower bound of -1 in the definition sits outside the 0..255 byte range and is
            // also this property's default.
            get => Options.Int["iods_audio_profile"];
            set => Options.Int["iods_audio_profile"] = value;
        }

        [DefaultValue(-1)]
        [Description("Iods video profile atom.")]
        public int? iods_video_profile
        {
            get => Options.Int["iods_video_profile"];
            set => Options.Int["iods_video_profile"] = value;
        }

        /// <summary>
        /// The three fragment settings below, like this one, default to 0 and have no upper bound
        /// other than int.MaxValue.
        /// </summary>
        [DefaultValue(0)]
        [Description("Maximum fragment duration")]
        public int? frag_duration
        {
            get => Options.Int["frag_duration"];
            set => Options.Int["frag_duration"] = value;
        }

        [DefaultValue(0)]
        [Description("Minimum fragment duration")]
        public int? min_frag_duration
        {
            get => Options.Int["min_frag_duration"];
            set => Options.Int["min_frag_duration"] = value;
        }

        [DefaultValue(0)]
        [Description("Maximum fragment size")]
        public int? frag_size
        {
            get => Options.Int["frag_size"];
            set => Options.Int["frag_size"] = value;
        }

        [DefaultValue(0)]
        [Description("Number of lookahead entries for ISM files")]
        public int? ism_lookahead
        {
            get => Options.Int["ism_lookahead"];
            set => Options.Int["ism_lookahead"] = value;
        }

        /// <summary>
        /// This setting is applied to every video track at once, not per stream.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set timescale of all video tracks")]
        public int? video_track_timescale
        {
            get => Options.Int["video_track_timescale"];
            set => Options.Int["video_track_timescale"] = value;
        }

        /// <summary>
        /// No DefaultValue attribute is given here; the definition's default is null.
        /// </summary>
        [Description("Override major brand")]
        public string brand
        {
            get => Options.String["brand"];
            set => Options.String["brand"] = value;
        }

        /// <summary>
        /// This is a three-state option: null matches the definition's "auto" default, and true or
        /// false sets the choice outright.
        /// </summary>
        [DefaultValue(null)]
        [Description("Use edit list")]
        public bool? use_editlist
        {
            get => Options.Bool["use_editlist"];
            set => Options.Bool["use_editlist"] = value;
        }

        [DefaultValue(1)]
        [Description("Fragment number of the next fragment")]
        public int? fragment_index
        {
            // The definition sets a minimum of 1, so 1 is both the default and the lowest allowed
            // value.
            get => Options.Int["fragment_index"];
            set => Options.Int["fragment_index"] = value;
        }

        [DefaultValue(0)]
        [Description("Gamma value for gama atom")]
        public float? mov_gamma
        {
            // This is the only value here stored in the Float part of Options; the definition
            // limits it to 0..10.
            get => Options.Float["mov_gamma"];
            set => Options.Float["mov_gamma"] = value;
        }

        [DefaultValue(0)]
        [Description("Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)")]
        public int? frag_interleave
        {
            // The definition gives 0 as the default and int.MaxValue as the upper bound.
            get => Options.Int["frag_interleave"];
            set => Options.Int["frag_interleave"] = value;
        }

        [Description("Configures the encryption scheme, allowed values are none, cenc-aes-ctr")]
        public string encryption_scheme
        {
            // This is a free string; the definition's help text names none and cenc-aes-ctr as the
            // allowed values, but nothing here checks them.
            get => Options.String["encryption_scheme"];
            set => Options.String["encryption_scheme"] = value;
        }

        [Description("The media encryption key (hex)")]
        public string encryption_key
        {
            // The value goes into the Binary part of Options but is typed as a string, which the
            // help text describes as hex.
            get => Options.Binary["encryption_key"];
            set => Options.Binary["encryption_key"] = value;
        }

        [Description("The media encryption key identifier (hex)")]
        public string encryption_kid
        {
            // This is stored the same way as encryption_key, in Options.Binary, under its own key.
            get => Options.Binary["encryption_kid"];
            set => Options.Binary["encryption_kid"] = value;
        }

        [DefaultValue(false)]
        [Description("Use stream ids as track ids")]
        public bool? use_stream_ids_as_track_ids
        {
            // This is a plain boolean whose default is false, shown as "False".
            get => Options.Bool["use_stream_ids_as_track_ids"];
            set => Options.Bool["use_stream_ids_as_track_ids"] = value;
        }

        [DefaultValue(null)]
        [Description("Force or disable writing btrt")]
        public bool? write_btrt
        {
            // This is another three-state option like use_editlist: null means "auto".
            get => Options.Bool["write_btrt"];
            set => Options.Bool["write_btrt"] = value;
        }

        [DefaultValue(null)]
        [Description("Force or disable writing tmcd")]
        public bool? write_tmcd
        {
            get => Options.Bool["write_tmcd"];
            set => Options.Bool["write_tmcd"] = value;
        }

        [DefaultValue(0)]
        [Description("Write producer reference time box with specified time source")]
        public write_prftEnum? write_prft
        {
            // The value is stored as an int and cast both ways. A null stays null, and the default
            // 0 becomes a write_prftEnum value with no named member, because the enum starts at 1.
            get => (write_prftEnum?)Options.Int["write_prft"];
            set => Options.Int["write_prft"] = (int?)value;
        }

        [DefaultValue(false)]
        [Description("Write zero-length name string in hdlr atoms within mdia and minf atoms")]
        public bool? empty_hdlr_name
        {
            get => Options.Bool["empty_hdlr_name"];
            set => Options.Bool["empty_hdlr_name"] = value;
        }

        /// <summary>
        /// The definition requires at least 1, so 0 is not in range for this timescale.
        /// </summary>
        [DefaultValue(1000)]
        [Description("Set movie timescale")]
        public int? movie_timescale
        {
            get => Options.Int["movie_timescale"];
            set => Options.Int["movie_timescale"] = value;
        }

        /// <summary>
        /// Each member is a distinct power of two, from 1 up to 4194304, so members combine with a
        /// bitwise OR. For example, empty_moov | frag_keyframe = 2 + 4 = 6. A new member needs the
        /// next free bit and a matching entry in the movflags definition above.
        /// </summary>
        [Flags]
        public enum movflagsEnum
        {
            /// <summary>
            /// A value of 0 means no bit is set, which is the usual zero member of a flags enum.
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
            /// This is bit 128. Its flag is listed in the movflags definition in the same order as
            /// here.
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

            /// <summary>
            /// This is the highest bit in use (1 &lt;&lt; 22); a new flag would take 8388608.
            /// </summary>
            [Description("Use negative CTS offsets (reducing the need for edit lists)")]
            negative_cts_offsets = 4194304,
        }

        /// <summary>
        /// There are five bits, 1 through 16, matching the five entries in the rtpflags definition.
        /// </summary>
        [Flags]
        public enum rtpflagsEnum
        {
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
        /// This is not a flags enum: values are exclusive, and there is no zero member even though
        /// the option's default is 0.
        /// </summary>
        public enum write_prftEnum
        {
            [Description("The wallclock value")]
            wallclock = 1,

            [Description("The pts value")]
            pts = 2
        }
    }
}

/*
 * Describes the MPEG transport stream muxer to the rest of the library: its fixed identity data
 * (key, help text, four file extensions, MIME type, and mpeg2video and mp2 as default codecs with
 * no subtitle codec) plus a table of its settings. The constructor hands the static
 * OptionDefinitions table to MuxerBase. Each typed property below reads or writes the base Options
 * store under the same key string used in that table. Two nested enums give typed views of the
 * service-type choices and the flag set, and their names and numbers mirror the table entries one
 * for one, so a change on one side must be repeated on the other.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Emby.Ffmpeg.Lib.Muxers
{
    [Serializable]

    public sealed class mpegts
        : MuxerBase
    {
        /// <summary>
        /// Every option in this muxer's table carries this single flag value, which marks it as an
        /// encoding-side setting.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;

        private const string ConstKey = "mpegts";
        private const string ConstDescription = "MPEG-TS (MPEG-2 Transport Stream)";
        private static readonly string[] ConstExtensions = new[] { "ts", "m2t", "m2ts", "mts" };
        private const string ConstMimeType = "video/MP2T";
        /// <summary>
        /// These are the default codecs given to the base class; subtitles get null, so no subtitle
        /// codec is named.
        /// </summary>
        private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.mpeg2video;
        private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.mp2;
        private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

        /// <summary>
        /// The constructor only forwards the static metadata. Because OptionDefinitions is an
        /// initialized static property, every instance passes the same collection object to the
        /// base.
        /// </summary>
        public mpegts() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each entry lists the key, help text, default value and flags, and numeric entries add a
        /// lower and an upper bound. The defaults match the DefaultValue attributes on the
        /// properties below; for example, original_network_id defaults to 65281. The two PID start
        /// options share the range 32 to 8186, and the period entries pass null bounds. The keys
        /// are the lookup strings used by the property accessors, so renaming one means renaming
        /// both.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
			{ "mpegts_transport_stream_id", "Set transport_stream_id field.", 1, ConstFlags1, 1, 65535 },
			{ "mpegts_original_network_id", "Set original_network_id field.", 65281, ConstFlags1, 1, 65535 },
			{ "mpegts_service_id", "Set service_id field.", 1, ConstFlags1, 1, 65535 },
			{ "mpegts_service_type", "Set service_type field.", 1, ConstFlags1, 1, 255, null,
				new EnumValueCollection
				{
					{ 1, "digital_tv", "Digital Television.", ConstFlags1 },
					{ 2, "digital_radio", "Digital Radio.", ConstFlags1 },
					{ 3, "teletext", "Teletext.", ConstFlags1 },
					{ 10, "advanced_codec_digital_radio", "Advanced Codec Digital Radio.", ConstFlags1 },
					{ 17, "mpeg2_digital_hdtv", "MPEG2 Digital HDTV.", ConstFlags1 },
					{ 22, "advanced_codec_digital_sdtv", "Advanced Codec Digital SDTV.", ConstFlags1 },
					{ 25, "advanced_codec_digital_hdtv", "Advanced Codec Digital HDTV.", ConstFlags1 },
					{ 31, "hevc_digital_hdtv", "HEVC Digital Television Service.", ConstFlags1 },
				}
			},
			{ "mpegts_pmt_start_pid", "Set the first pid of the PMT.", 4096, ConstFlags1, 32, 8186 },
			{ "mpegts_start_pid", "Set the first pid.", 256, ConstFlags1, 32, 8186 },
			{ "mpegts_m2ts_mode", "Enable m2ts mode.", null, "auto", ConstFlags1 },
			{ "muxrate", "", 1, ConstFlags1, 0, int.MaxValue },
			{ "pes_payload_size", "Minimum PES packet payload in bytes", 2930, ConstFlags1, 0, int.MaxValue },
			{ "mpegts_flags", "MPEG-TS muxing flags", null, ConstFlags1,
				new FlagValueCollection
				{
					{ "resend_headers", "Reemit PAT/PMT before writing the next packet", ConstFlags1 },
					{ "latm", "Use LATM packetization for AAC", ConstFlags1 },
					{ "pat_pmt_at_frames", "Reemit PAT and PMT at each video frame", ConstFlags1 },
					{ "system_b", "Conform to System B (DVB) instead of System A (ATSC)", ConstFlags1 },
					{ "initial_discontinuity", "Mark initial packets as discontinuous", ConstFlags1 },
					{ "nit", "Enable NIT transmission", ConstFlags1 },
				}
			},
			{ "mpegts_copyts", "don't offset dts/pts", null, "auto", ConstFlags1 },
			{ "tables_version", "set PAT, PMT, SDT and NIT version", 0, ConstFlags1, 0, 31 },
			{ "omit_video_pes_length", "Omit the PES packet length for video packets", true, "True", ConstFlags1 },
			{ "pcr_period", "PCR retransmission time in milliseconds", -1, ConstFlags1, -1, int.MaxValue },
			{ "pat_period", "PAT/PMT retransmission time limit in seconds", 0.1, ConstFlags1, null, null },
			{ "sdt_period", "SDT retransmission time limit in seconds", 0.5, ConstFlags1, null, null },
			{ "nit_period", "NIT retransmission time limit in seconds", 0.5, ConstFlags1, null, null },
        };

        #region Options

        [DefaultValue(1)]
        [Description("Set transport_stream_id field.")]
        public int? mpegts_transport_stream_id
        {
            // Like every accessor in this class, this one goes straight to the base Options store,
            // and this class makes no range check against the 1 to 65535 bounds.
            get => Options.Int["mpegts_transport_stream_id"];
            set => Options.Int["mpegts_transport_stream_id"] = value;
        }

        [DefaultValue(65281)]
        [Description("Set original_network_id field.")]
        public int? mpegts_original_network_id
        {
            get => Options.Int["mpegts_original_network_id"];
            set => Options.Int["mpegts_original_network_id"] = value;
        }

        [DefaultValue(1)]
        [Description("Set service_id field.")]
        public int? mpegts_service_id
        {
            get => Options.Int["mpegts_service_id"];
            set => Options.Int["mpegts_service_id"] = value;
        }

        [DefaultValue(1)]
        [Description("Set service_type field.")]
        public mpegts_service_typeEnum? mpegts_service_type
        {
            // The stored int is cast to the enum, so a value inside 1 to 255 that has no named
            // member, such as 5, comes back as an unnamed enum value rather than null. Null passes
            // through unchanged in both directions.
            get => (mpegts_service_typeEnum?)Options.Int["mpegts_service_type"];
            set => Options.Int["mpegts_service_type"] = (int?)value;
        }

        [DefaultValue(4096)]
        [Description("Set the first pid of the PMT.")]
        public int? mpegts_pmt_start_pid
        {
            get => Options.Int["mpegts_pmt_start_pid"];
            set => Options.Int["mpegts_pmt_start_pid"] = value;
        }

        [DefaultValue(256)]
        [Description("Set the first pid.")]
        public int? mpegts_start_pid
        {
            get => Options.Int["mpegts_start_pid"];
            set => Options.Int["mpegts_start_pid"] = value;
        }

        /// <summary>
        /// This is a nullable bool with a null default, so the setting stays unset unless a caller
        /// assigns true or false.
        /// </summary>
        [DefaultValue(null)]
        [Description("Enable m2ts mode.")]
        public bool? mpegts_m2ts_mode
        {
            get => Options.Bool["mpegts_m2ts_mode"];
            set => Options.Bool["mpegts_m2ts_mode"] = value;
        }

        [DefaultValue(1)]
        [Description("The muxrate")]
        public int? muxrate
        {
            get => Options.Int["muxrate"];
            set => Options.Int["muxrate"] = value;
        }

        [DefaultValue(2930)]
        [Description("Minimum PES packet payload in bytes")]
        public int? pes_payload_size
        {
            get => Options.Int["pes_payload_size"];
            set => Options.Int["pes_payload_size"] = value;
        }

        [DefaultValue(null)]
        [Description("MPEG-TS muxing flags")]
        public mpegts_flagsEnum? mpegts_flags
        {
            // The flag set is kept as text in Options.Flags. FlagsConverter turns that text into
            // mpegts_flagsEnum on read and back into text on write. The enum member names are the
            // same strings as the FlagValueCollection entries in the table.
            get => FlagsConverter.ParseAsFlags<mpegts_flagsEnum>(Options.Flags["mpegts_flags"]);
            set => Options.Flags["mpegts_flags"] = FlagsConverter.ToFlagsString(value);
        }

        [DefaultValue(null)]
        [Description("Don't offset dts/pts")]
        public bool? mpegts_copyts
        {
            get => Options.Bool["mpegts_copyts"];
            set => Options.Bool["mpegts_copyts"] = value;
        }

        /// <summary>
        /// This is one version number shared by the PAT, PMT, SDT and NIT tables, and the table
        /// bounds it from 0 to 31.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set PAT, PMT, SDT and NIT version")]
        public int? tables_version
        {
            get => Options.Int["tables_version"];
            set => Options.Int["tables_version"] = value;
        }

        [DefaultValue(true)]
        [Description("Omit the PES packet length for video packets")]
        public bool? omit_video_pes_length
        {
            get => Options.Bool["omit_video_pes_length"];
            set => Options.Bool["omit_video_pes_length"] = value;
        }

        /// <summary>
        /// The value -1 is both the default and the table's lower bound.
        /// </summary>
        [DefaultValue(-1)]
        [Description("PCR retransmission time in milliseconds")]
        public int? pcr_period
        {
            get => Options.Int["pcr_period"];
            set => Options.Int["pcr_period"] = value;
        }

        [DefaultValue(0.1)]
        [Description("PAT/PMT retransmission time limit in seconds")]
        public TimeSpan? pat_period
        {
            // The value is stored through Options.Duration as a TimeSpan. Per the help text, the
            // 0.1 in the table and the attribute is in seconds, which is 100 milliseconds, and the
            // table gives no bounds.
            get => Options.Duration["pat_period"];
            set => Options.Duration["pat_period"] = value;
        }

        [DefaultValue(0.5)]
        [Description("SDT retransmission time limit in seconds")]
        public TimeSpan? sdt_period
        {
            get => Options.Duration["sdt_period"];
            set => Options.Duration["sdt_period"] = value;
        }

        [DefaultValue(0.5)]
        [Description("NIT retransmission time limit in seconds")]
        public TimeSpan? nit_period
        {
            get => Options.Duration["nit_period"];
            set => Options.Duration["nit_period"] = value;
        }

        /// <summary>
        /// Each flag takes its own bit so that flags combine with the | operator; for example,
        /// resend_headers | system_b is 1 + 8 = 9, and none (0) means no flag is set.
        /// </summary>
        [Flags]
        public enum mpegts_flagsEnum
        {
            [Description("No flag is set")]
            none = 0,

            [Description("Reemit PAT/PMT before writing the next packet")]
            resend_headers = (1 << 0),

            [Description("Use LATM packetization for AAC")]
            latm = (1 << 1),

            [Description("Reemit PAT and PMT at each video frame")]
            pat_pmt_at_frames = (1 << 2),

            [Description("Conform to System B (DVB) instead of System A (ATSC)")]
            system_b = (1 << 3),

            [Description("Mark initial packets as discontinuous")]
            initial_discontinuity = (1 << 4),

            [Description("Enable NIT transmission")]
            nit = (1 << 5),

        }
        /// <summary>
        /// Member values equal the numeric codes in the service-type table entry, so the int casts
        /// in the accessor keep the two aligned.
        /// </summary>
        public enum mpegts_service_typeEnum
        {
            [Description("Digital Television.")]
            digital_tv = 1,

            [Description("Digital Radio.")]
            digital_radio = 2,

            [Description("Teletext.")]
            teletext = 3,

            [Description("Advanced Codec Digital Radio.")]
            advanced_codec_digital_radio = 10,

            [Description("MPEG2 Digital HDTV.")]
            mpeg2_digital_hdtv = 17,

            [Description("Advanced Codec Digital SDTV.")]
            advanced_codec_digital_sdtv = 22,

            [Description("Advanced Codec Digital HDTV.")]
            advanced_codec_digital_hdtv = 25,

            [Description("HEVC Digital Television Service.")]
            hevc_digital_hdtv = 31,

        }

        #endregion Options

    }
}

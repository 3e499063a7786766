/*
 * Describes the options of the rtp input protocol and exposes each one as a typed property. A
 * static OptionDefinitions collection lists every option's name, help text, default, flags and
 * allowed range. The constructor hands that collection to InputProtocolBase along with the key
 * "rtp", a null description and an empty default whitelist. Each property then reads and writes
 * the inherited Options store under the same name its definition uses, through the Int, Int64,
 * Bool or String table that matches the definition's type.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class rtp : InputProtocolBase
    {
        /// <summary>
        /// Every option except fec uses these flags, which mark it as usable both when decoding and
        /// when encoding.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;

        /// <summary>
        /// Only fec uses these flags, so that option is marked for encoding alone.
        /// </summary>
        const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;

        const string ConstKey = "rtp";

        const string ConstDescription = null;

        /// <summary>
        /// This empty array is passed as the default whitelist; because it is static, all rtp
        /// objects share one instance.
        /// </summary>
        static readonly string[] ConstDefaultWhiteList = new string[] {};

        /// <summary>
        /// OptionDefinitions is set by a static initializer, so it is already built when this
        /// constructor passes it to the base class.
        /// </summary>
        public rtp() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// Integer entries are given as name, help text, default, flags, then minimum and maximum.
        /// Booleans take a default plus its text form, and strings default to null. For every
        /// numeric option the default of -1 equals the range minimum, so ttl accepts -1 through 255
        /// and the others accept -1 through their type's maximum.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("ttl", "Time to live (multicast only)",
                -1, ConstFlags1,
                -1, 255),
            new OptionDefInt("buffer_size", "Send/Receive buffer size (in bytes)",
                -1, ConstFlags1,
                -1, int.MaxValue),
            new OptionDefInt("rtcp_port", "Custom rtcp port",
                -1, ConstFlags1,
                -1, int.MaxValue),
            new OptionDefInt("local_rtpport", "Local rtp port",
                -1, ConstFlags1,
                -1, int.MaxValue),
            new OptionDefInt("local_rtcpport", "Local rtcp port",
                -1, ConstFlags1,
                -1, int.MaxValue),
            new OptionDefBool("connect", "Connect socket",
                false, "False",
                ConstFlags1),
            new OptionDefBool("write_to_source", "Send packets to the source address of the latest received packet",
                false, "False",
                ConstFlags1),
            new OptionDefInt("pkt_size", "Maximum packet size",
                -1, ConstFlags1,
                -1, int.MaxValue),
            new OptionDefInt("dscp", "DSCP class",
                -1, ConstFlags1,
                -1, int.MaxValue),
            new OptionDefInt64("timeout", "set timeout (in microseconds) of socket I/O operations",
                -1, ConstFlags1,
                -1, long.MaxValue),
            new OptionDefString("sources", "Source list",
                null, ConstFlags1),
            new OptionDefString("block", "Block list",
                null, ConstFlags1),
            new OptionDefString("fec", "FEC",
                null, ConstFlags2),
            new OptionDefString("localaddr", "Local address",
                null, ConstFlags1)
        };

        /// <summary>
        /// The attribute repeats the -1 default from OptionDefinitions; the getter returns whatever
        /// the Int table holds for "ttl", as a nullable int.
        /// </summary>
        [DefaultValue( -1 )]
        [Description("Time to live (multicast only)")]
        public int? ttl
        {
            get => Options.Int["ttl"];
            set => Options.Int["ttl"] = value;
        }

        [DefaultValue( -1 )]
        [Description("Send/Receive buffer size (in bytes)")]
        public int? buffer_size
        {
            get => Options.Int["buffer_size"];
            set => Options.Int["buffer_size"] = value;
        }

        [DefaultValue( -1 )]
        [Description("Custom rtcp port")]
        public int? rtcp_port
        {
            get => Options.Int["rtcp_port"];
            set => Options.Int["rtcp_port"] = value;
        }

        [DefaultValue( -1 )]
        [Description("Local rtp port")]
        public int? local_rtpport
        {
            get => Options.Int["local_rtpport"];
            set => Options.Int["local_rtpport"] = value;
        }

        [DefaultValue( -1 )]
        [Description("Local rtcp port")]
        public int? local_rtcpport
        {
            get => Options.Int["local_rtcpport"];
            set => Options.Int["local_rtcpport"] = value;
        }

        /// <summary>
        /// Boolean options go through the Bool table, and DefaultValue false matches the
        /// definition's default and its "False" text.
        /// </summary>
        [DefaultValue( false )]
        [Description("Connect socket")]
        public bool? connect
        {
            get => Options.Bool["connect"];
            set => Options.Bool["connect"] = value;
        }

        [DefaultValue( false )]
        [Description("Send packets to the source address of the latest received packet")]
        public bool? write_to_source
        {
            get => Options.Bool["write_to_source"];
            set => Options.Bool["write_to_source"] = value;
        }

        [DefaultValue( -1 )]
        [Description("Maximum packet size")]
        public int? pkt_size
        {
            get => Options.Int["pkt_size"];
            set => Options.Int["pkt_size"] = value;
        }

        [DefaultValue( -1 )]
        [Description("DSCP class")]
        public int? dscp
        {
            get => Options.Int["dscp"];
            set => Options.Int["dscp"] = value;
        }

        /// <summary>
        /// timeout is the only 64-bit option in this class, so it goes through the Int64 table,
        /// matching its OptionDefInt64 definition with a range of -1 to long.MaxValue.
        /// </summary>
        [DefaultValue( -1 )]
        [Description("Set timeout (in microseconds) of socket I/O operations")]
        public long? timeout
        {
            get => Options.Int64["timeout"];
            set => Options.Int64["timeout"] = value;
        }

        /// <summary>
        /// String options carry no DefaultValue attribute, which fits their null default in
        /// OptionDefinitions.
        /// </summary>
        [Description("Source list")]
        public string sources
        {
            get => Options.String["sources"];
            set => Options.String["sources"] = value;
        }

        [Description("Block list")]
        public string block
        {
            get => Options.String["block"];
            set => Options.String["block"] = value;
        }

        /// <summary>
        /// Unlike the other options, fec is defined with encoding-only flags.
        /// </summary>
        [Description("FEC")]
        public string fec
        {
            get => Options.String["fec"];
            set => Options.String["fec"] = value;
        }

        [Description("Local address")]
        public string localaddr
        {
            get => Options.String["localaddr"];
            set => Options.String["localaddr"] = value;
        }
    }
}

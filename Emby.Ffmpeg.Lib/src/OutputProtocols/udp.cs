/*
 * Describes the udp output protocol as typed options held in the inherited Options store. The
 * constructor passes the key, a null description, an empty white list and the static definition
 * collection to OutputProtocolBase. Each property indexes the Int, Int64, Bool or String view of
 * Options by the name used in its definition, so the two must stay identical. The definitions
 * carry defaults, value ranges and direction flags, and the DefaultValue attributes on the
 * properties repeat those defaults.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
[Serializable]
    public sealed class udp : OutputProtocolBase
    {
        /// <summary>
        /// Three flag sets split the options by direction. ConstFlags1 covers both. ConstFlags2 is
        /// Encoding-only, for bitrate, burst_bits, broadcast and ttl. ConstFlags3 is Decoding-only,
        /// for fifo_size, overrun_nonfatal and timeout.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;

        const string ConstKey         = "udp";
        const string ConstDescription = null;

        static readonly string[] ConstDefaultWhiteList = new string[0];
        /// <summary>
        /// Passes the key, null description, empty white list and static definitions to the base;
        /// static members are initialized before any instance constructor runs.
        /// </summary>
        public udp() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each entry's name must match the key its property indexes. Int and Int64 entries take
        /// default, flags, minimum and maximum in that order. Bool entries take a default value
        /// followed by the text shown for that default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
                                                                            {
                                                                                new OptionDefInt("buffer_size", "System data size (in bytes)", -1, ConstFlags1, -1, int.MaxValue),
                                                                                new OptionDefInt64("bitrate", "Bits to send per second", 0, ConstFlags2, 0, long.MaxValue),
                                                                                new OptionDefInt64("burst_bits", "Max length of bursts in bits (when using bitrate)", 0, ConstFlags2, 0, long.MaxValue),
                                                                                new OptionDefInt("localport", "Local port", -1, ConstFlags1, -1, int.MaxValue),
                                                                                new OptionDefInt("local_port", "Local port", -1, ConstFlags1, -1, int.MaxValue),
                                                                                new OptionDefString("localaddr", "Local address", null, ConstFlags1),
                                                                                new OptionDefInt("udplite_coverage", "choose UDPLite head size which should be validated by checksum", 0, ConstFlags1, 0, int.MaxValue),
                                                                                new OptionDefInt("pkt_size", "Maximum UDP packet size", 1472, ConstFlags1, -1, int.MaxValue),
                                                                                new OptionDefBool("reuse", "explicitly allow reusing UDP sockets", null, "auto", ConstFlags1),
                                                                                new OptionDefBool("reuse_socket", "explicitly allow reusing UDP sockets", null, "auto", ConstFlags1),
                                                                                new OptionDefBool("broadcast", "explicitly allow or disallow broadcast destination", false, "False", ConstFlags2),
                                                                                new OptionDefInt("ttl", "Time to live (multicast only)", 16, ConstFlags2, 0, 255),
                                                                                new OptionDefBool("connect", "set if connect() should be called on socket", false, "False", ConstFlags1),
                                                                                new OptionDefInt("fifo_size", "set the UDP receiving circular buffer size, expressed as a number of packets with size of 188 bytes", 28672, ConstFlags3, 0, int.MaxValue),
                                                                                new OptionDefBool("overrun_nonfatal", "survive in case of UDP receiving circular buffer overrun", false, "False", ConstFlags3),
                                                                                new OptionDefInt("timeout", "set raise error timeout, in microseconds (only in read mode)", 0, ConstFlags3, 0, int.MaxValue),
                                                                                new OptionDefString("sources", "Source list", null, ConstFlags1),
                                                                                new OptionDefString("block", "Block list", null, ConstFlags1)
                                                                            };
        /// <summary>
        /// The range starts at -1, which is also the default, so the default lies inside the
        /// allowed range.
        /// </summary>
        [Description("System data size (in bytes)")]
        [DefaultValue(-1)]
        public int? buffer_size { get => Options.Int["buffer_size"]; set => Options.Int["buffer_size"] = value; }

        /// <summary>
        /// Typed long to match the Int64 definition, whose range runs from 0 to long.MaxValue;
        /// burst_bits below follows the same pattern.
        /// </summary>
        [Description("Bits to send per second")]
        [DefaultValue(0)]
        public long? bitrate { get => Options.Int64["bitrate"]; set => Options.Int64["bitrate"] = value; }

        [Description("Max length of bursts in bits (when using bitrate)")]
        [DefaultValue(0)]
        public long? burst_bits { get => Options.Int64["burst_bits"]; set => Options.Int64["burst_bits"] = value; }

        /// <summary>
        /// localport and local_port have identical definitions, but each has its own key and its
        /// own property.
        /// </summary>
        [Description("Local port")]
        [DefaultValue(-1)]
        public int? localport { get => Options.Int["localport"]; set => Options.Int["localport"] = value; }

        [Description("Local port")]
        [DefaultValue(-1)]
        public int? local_port { get => Options.Int["local_port"]; set => Options.Int["local_port"] = value; }

        [Description("Local address")]
        public string localaddr { get => Options.String["localaddr"]; set => Options.String["localaddr"] = value; }

        [Description("Choose UDPLite head size which should be validated by checksum")]
        [DefaultValue(0)]
        public int? udplite_coverage { get => Options.Int["udplite_coverage"]; set => Options.Int["udplite_coverage"] = value; }

        /// <summary>
        /// The default of 1472 sits inside a range that also admits -1.
        /// </summary>
        [Description("Maximum UDP packet size")]
        [DefaultValue(1472)]
        public int? pkt_size { get => Options.Int["pkt_size"]; set => Options.Int["pkt_size"] = value; }

        /// <summary>
        /// The default is null rather than true or false, which the definition displays as auto;
        /// the DefaultValue attribute mirrors that null, as it does for reuse_socket.
        /// </summary>
        [Description("Explicitly allow reusing UDP sockets")]
        [DefaultValue(null)]
        public bool? reuse { get => Options.Bool["reuse"]; set => Options.Bool["reuse"] = value; }

        [Description("Explicitly allow reusing UDP sockets")]
        [DefaultValue(null)]
        public bool? reuse_socket { get => Options.Bool["reuse_socket"]; set => Options.Bool["reuse_socket"] = value; }

        [Description("Explicitly allow or disallow broadcast destination")]
        [DefaultValue(false)]
        public bool? broadcast { get => Options.Bool["broadcast"]; set => Options.Bool["broadcast"] = value; }

        /// <summary>
        /// The only integer option here capped below int.MaxValue: it accepts 0 to 255 and defaults
        /// to 16.
        /// </summary>
        [Description("Time to live (multicast only)")]
        [DefaultValue(16)]
        public int? ttl { get => Options.Int["ttl"]; set => Options.Int["ttl"] = value; }

        [Description("Set if connect() should be called on socket")]
        [DefaultValue(false)]
        public bool? connect { get => Options.Bool["connect"]; set => Options.Bool["connect"] = value; }

        /// <summary>
        /// The definition counts the size in 188-byte packets, so the default of 28672 comes to
        /// 28672 × 188 = 5,390,336 bytes.
        /// </summary>
        [Description("Set the UDP receiving circular buffer size, expressed as a number of packets with size of 188 bytes")]
        [DefaultValue(28672)]
        public int? fifo_size { get => Options.Int["fifo_size"]; set => Options.Int["fifo_size"] = value; }

        [Description("Survive in case of UDP receiving circular buffer overrun")]
        [DefaultValue(false)]
        public bool? overrun_nonfatal { get => Options.Bool["overrun_nonfatal"]; set => Options.Bool["overrun_nonfatal"] = value; }

        /// <summary>
        /// Carries only the Decoding flag; the value is in microseconds, from 0 to int.MaxValue,
        /// defaulting to 0.
        /// </summary>
        [Description("Set raise error timeout, in microseconds (only in read mode)")]
        [DefaultValue(0)]
        public int? timeout { get => Options.Int["timeout"]; set => Options.Int["timeout"] = value; }

        /// <summary>
        /// Free-form string with no default; like block, its definition places no format on the
        /// content.
        /// </summary>
        [Description("Source list")]
        public string sources { get => Options.String["sources"]; set => Options.String["sources"] = value; }

        [Description("Block list")]
        public string block { get => Options.String["block"]; set => Options.String["block"] = value; }
    }
}

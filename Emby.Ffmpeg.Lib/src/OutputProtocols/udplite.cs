/*
 * Describes the udplite output protocol as a fixed table of typed option definitions, each with a
 * name, description, default value, encode/decode flags and, for numbers, an allowed range. The
 * constructor hands that table, together with the protocol key, to the base class. Each public
 * property then reads or writes one entry in the inherited Options store by the same key string
 * used in the table, so a key renamed in one place must be renamed in the other.
 */
namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    using System;
    using System.ComponentModel;
    using Model.Enums;
    using Model.Features.Protocols;
    using Model.Options.Collections;
    using Model.Options.Definitions;

    /// <summary>
    /// Serializable applies to instance state only, so the static OptionDefinitions table is never
    /// serialized and is rebuilt from this source in each process.
    /// </summary>
    [Serializable]
    public sealed class udplite : OutputProtocolBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;

        /// <summary>
        /// This key is passed first to the base constructor and identifies the protocol; the
        /// description is left null and the default whitelist is empty.
        /// </summary>
        private const string ConstKey = "udplite";
        private const string ConstDescription = null;
        private static readonly string[] ConstDefaultWhiteList = { };

        /// <summary>
        /// Passes the shared static definition table rather than a copy, so every instance is built
        /// from the same option set.
        /// </summary>
        public udplite() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {

        }

        /// <summary>
        /// Initialized once per type and shared by all instances, so entries must not be changed at
        /// run time. Integer entries give default, flags, minimum and maximum: pkt_size defaults to
        /// 1472 within -1 to int.MaxValue, and ttl is limited to 0 through 255. Bool entries carry
        /// a nullable default plus a display text, such as null shown as "auto" for reuse. bitrate,
        /// burst_bits, broadcast and ttl are flagged Encoding only, while fifo_size,
        /// overrun_nonfatal and timeout are Decoding only.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
	        new OptionDefInt("buffer_size", "System data size (in bytes)", -1, AvOptionFlags.Encoding | AvOptionFlags.Decoding, -1, int.MaxValue),
	        new OptionDefInt64("bitrate", "Bits to send per second", 0, AvOptionFlags.Encoding, 0, long.MaxValue),
	        new OptionDefInt64("burst_bits", "Max length of bursts in bits (when using bitrate)", 0, AvOptionFlags.Encoding, 0, long.MaxValue),
	        new OptionDefInt("localport", "Local port", -1, AvOptionFlags.Encoding | AvOptionFlags.Decoding, -1, int.MaxValue),
	        new OptionDefInt("local_port", "Local port", -1, AvOptionFlags.Encoding | AvOptionFlags.Decoding, -1, int.MaxValue),
	        new OptionDefString("localaddr", "Local address", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding),
	        new OptionDefInt("udplite_coverage", "choose UDPLite head size which should be validated by checksum", 0, AvOptionFlags.Encoding | AvOptionFlags.Decoding, 0, int.MaxValue),
	        new OptionDefInt("pkt_size", "Maximum UDP packet size", 1472, AvOptionFlags.Encoding | AvOptionFlags.Decoding, -1, int.MaxValue),
	        new OptionDefBool("reuse", "explicitly allow reusing UDP sockets", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.Decoding),
	        new OptionDefBool("reuse_socket", "explicitly allow reusing UDP sockets", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.Decoding),
	        new OptionDefBool("broadcast", "explicitly allow or disallow broadcast destination", false, "False", AvOptionFlags.Encoding),
	        new OptionDefInt("ttl", "Time to live (multicast only)", 16, AvOptionFlags.Encoding, 0, 255),
	        new OptionDefBool("connect", "set if connect() should be called on socket", false, "False", AvOptionFlags.Encoding | AvOptionFlags.Decoding),
	        new OptionDefInt("fifo_size", "set the UDP receiving circular buffer size, expressed as a number of packets with size of 188 bytes", 28672, AvOptionFlags.Decoding, 0, int.MaxValue),
	        new OptionDefBool("overrun_nonfatal", "survive in case of UDP receiving circular buffer overrun", false, "False", AvOptionFlags.Decoding),
	        new OptionDefInt("timeout", "set raise error timeout, in microseconds (only in read mode)", 0, AvOptionFlags.Decoding, 0, int.MaxValue),
	        new OptionDefString("sources", "Source list", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding),
	        new OptionDefString("block", "Block list", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding),
        };

        #region Option Properties

        /// <summary>
        /// The -1 default equals the range minimum, so the unset value still passes the range
        /// check.
        /// </summary>
        [Description("System data size (in bytes)")]
        [DefaultValue(-1)]
        public int? buffer_size
        {
            get { return Options.Int["buffer_size"]; }
            set { Options.Int["buffer_size"] = value; }
		}

        [Description("Bits to send per second")]
        [DefaultValue(0)]
        public long? bitrate
        {
            get { return Options.Int64["bitrate"]; }
            set { Options.Int64["bitrate"] = value; }
		}

        [Description("Max length of bursts in bits (when using bitrate)")]
        [DefaultValue(0)]
        public long? burst_bits
        {
            get { return Options.Int64["burst_bits"]; }
            set { Options.Int64["burst_bits"] = value; }
		}

        /// <summary>
        /// localport and local_port are separate table entries with the same meaning; each property
        /// touches only its own key, so setting one leaves the other unchanged.
        /// </summary>
        [Description("Local port")]
        [DefaultValue(-1)]
        public int? localport
        {
            get { return Options.Int["localport"]; }
            set { Options.Int["localport"] = value; }
		}

        [Description("Local port")]
        [DefaultValue(-1)]
        public int? local_port
        {
            get { return Options.Int["local_port"]; }
            set { Options.Int["local_port"] = value; }
		}

        [Description("Local address")]
        public string localaddr
        {
            get { return Options.String["localaddr"]; }
            set { Options.String["localaddr"] = value; }
		}

        /// <summary>
        /// Range starts at 0, which is also the default.
        /// </summary>
        [Description("Choose UDPLite head size which should be validated by checksum")]
        [DefaultValue(0)]
        public int? udplite_coverage
        {
            get { return Options.Int["udplite_coverage"]; }
            set { Options.Int["udplite_coverage"] = value; }
		}

        [Description("Maximum UDP packet size")]
        [DefaultValue(1472)]
        public int? pkt_size
        {
            get { return Options.Int["pkt_size"]; }
            set { Options.Int["pkt_size"] = value; }
		}

        /// <summary>
        /// Nullable so that null can stand for the "auto" state given in the definition;
        /// reuse_socket below is a separate key with the same meaning.
        /// </summary>
        [Description("Explicitly allow reusing UDP sockets")]
        [DefaultValue(null)]
        public bool? reuse
        {
            get { return Options.Bool["reuse"]; }
            set { Options.Bool["reuse"] = value; }
		}

        [Description("Explicitly allow reusing UDP sockets")]
        [DefaultValue(null)]
        public bool? reuse_socket
        {
            get { return Options.Bool["reuse_socket"]; }
            set { Options.Bool["reuse_socket"] = value; }
		}

        [Description("Explicitly allow or disallow broadcast destination")]
        [DefaultValue(false)]
        public bool? broadcast
        {
            get { return Options.Bool["broadcast"]; }
            set { Options.Bool["broadcast"] = value; }
		}

        /// <summary>
        /// Values outside 0 to 255 fall outside the range declared for this key in
        /// OptionDefinitions.
        /// </summary>
        [Description("Time to live (multicast only)")]
        [DefaultValue(16)]
        public int? ttl
        {
            get { return Options.Int["ttl"]; }
            set { Options.Int["ttl"] = value; }
		}

        [Description("Set if connect() should be called on socket")]
        [DefaultValue(false)]
        public bool? connect
        {
            get { return Options.Bool["connect"]; }
            set { Options.Bool["connect"] = value; }
		}

        /// <summary>
        /// Counted in packets, not bytes: the default of 28672 packets of 188 bytes each is 28672 ×
        /// 188 = 5,390,336 bytes of receive buffer.
        /// </summary>
        [Description("Set the UDP receiving circular buffer size, expressed as a number of packets with size of 188 bytes")]
        [DefaultValue(28672)]
        public int? fifo_size
        {
            get { return Options.Int["fifo_size"]; }
            set { Options.Int["fifo_size"] = value; }
		}

        [Description("Survive in case of UDP receiving circular buffer overrun")]
        [DefaultValue(false)]
        public bool? overrun_nonfatal
        {
            get { return Options.Bool["overrun_nonfatal"]; }
            set { Options.Bool["overrun_nonfatal"] = value; }
		}

        /// <summary>
        /// Measured in microseconds, so 1,000,000 is one second; the default of 0 is the bottom of
        /// the allowed range.
        /// </summary>
        [Description("Set raise error timeout, in microseconds (only in read mode)")]
        [DefaultValue(0)]
        public int? timeout
        {
            get { return Options.Int["timeout"]; }
            set { Options.Int["timeout"] = value; }
		}

        /// <summary>
        /// Plain strings with a null default in the table; any list format is left to the consumer
        /// of the option.
        /// </summary>
        [Description("Source list")]
        public string sources
        {
            get { return Options.String["sources"]; }
            set { Options.String["sources"] = value; }
		}

        /// <summary>
        /// Like sources, this string property has no DefaultValue attribute because its definition
        /// default is null.
        /// </summary>
        [Description("Block list")]
        public string block
        {
            get { return Options.String["block"]; }
            set { Options.String["block"] = value; }
		}

        #endregion Option Properties
    }
}

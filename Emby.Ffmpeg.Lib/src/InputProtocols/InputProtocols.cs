/*
 * Describes the options of two input protocols, tls and udp, as typed option sets. Each class
 * builds one static collection of option definitions, each with a name, description, default,
 * flags and, for numbers, a range. It hands its key, a null description, an empty whitelist and
 * that collection to InputProtocolBase. Each option is then exposed as a nullable property that
 * reads and writes the base's Options store through the indexer for its type. Definitions and
 * properties are keyed by nameof, so renaming a property also renames its option key and must be
 * done in both places together.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global
#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    /// Option set for the tls protocol; its eight options are all strings or 0/1 integers, read and
    /// written through the String and Int stores.
    /// </summary>
    [Serializable]
    public sealed class tls : InputProtocolBase
    {
        /// <summary>
        /// Every tls option carries both the Encoding and Decoding flags, so none is limited to the
        /// sending or the receiving side.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;

        private const string ConstKey         = "tls";
        private const string ConstDescription = null;

        /// <summary>
        /// Static and empty, so every tls instance passes the same zero-length whitelist to the
        /// base constructor.
        /// </summary>
        static readonly string[] ConstDefaultWhiteList = new string[]
        {
        };

        /// <summary>
        /// Built once per type and passed by the constructor to every instance. ca_file and cafile
        /// are separate keys with the same description, so setting one leaves the other unchanged.
        /// tls_verify and listen are integers limited to 0 through 1, each with default 0.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString(
                nameof(ca_file), "Certificate Authority database file", null,
                ConstFlags1),
            new OptionDefString(
                nameof(cafile), "Certificate Authority database file", null,
                ConstFlags1),
            new OptionDefInt(
                nameof(tls_verify), "Verify the peer certificate", 0,
                ConstFlags1, 0, 1),
            new OptionDefString(
                nameof(cert_file), "Certificate file", null,
                ConstFlags1),
            new OptionDefString(
                nameof(key_file), "Private key file", null,
                ConstFlags1),
            new OptionDefInt(
                nameof(listen), "Listen for incoming connections", 0,
                ConstFlags1, 0, 1),
            new OptionDefString(
                nameof(verifyhost), "Verify against a specific hostname", null,
                ConstFlags1),
            new OptionDefString(
                nameof(http_proxy), "Set proxy to tunnel through", null,
                ConstFlags1),
        };

        /// <summary>
        /// Passes the shared static definitions, so no instance has a definition set of its own.
        /// </summary>
        public tls() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        [Description("Certificate Authority database file")]
        public string ca_file
        {
            // The key is produced by nameof and matches the definition name in OptionDefinitions;
            // a string key that differed would address a different option.
            get => Options.String[nameof(ca_file)];
            set => Options.String[nameof(ca_file)] = value;
        }

        [Description("Certificate Authority database file")]
        public string cafile
        {
            get => Options.String[nameof(cafile)];
            set => Options.String[nameof(cafile)] = value;
        }

        /// <summary>
        /// Nullable so that having no value can be told apart from an explicit 0; the DefaultValue
        /// attribute repeats the definition default of 0 and must be changed with it.
        /// </summary>
        [Description("Verify the peer certificate")]
        [DefaultValue(0)]
        public int? tls_verify
        {
            get => Options.Int[nameof(tls_verify)];
            set => Options.Int[nameof(tls_verify)] = value;
        }

        [Description("Certificate file")]
        public string cert_file
        {
            get => Options.String[nameof(cert_file)];
            set => Options.String[nameof(cert_file)] = value;
        }

        [Description("Private key file")]
        public string key_file
        {
            get => Options.String[nameof(key_file)];
            set => Options.String[nameof(key_file)] = value;
        }

        /// <summary>
        /// Holds a 0/1 integer like tls_verify, not a bool, because its definition is an
        /// OptionDefInt with range 0 to 1.
        /// </summary>
        [Description("Listen for incoming connections")]
        [DefaultValue(0)]
        public int? listen
        {
            get => Options.Int[nameof(listen)];
            set => Options.Int[nameof(listen)] = value;
        }

        [Description("Verify against a specific hostname")]
        public string verifyhost
        {
            get => Options.String[nameof(verifyhost)];
            set => Options.String[nameof(verifyhost)] = value;
        }

        [Description("Set proxy to tunnel through")]
        public string http_proxy
        {
            get => Options.String[nameof(http_proxy)];
            set => Options.String[nameof(http_proxy)] = value;
        }
    }

    /// <summary>
    /// Option set for the udp protocol, with values held in the Int, Int64, Bool and String stores.
    /// </summary>
    [Serializable]
    public sealed class udp : InputProtocolBase
    {
        /// <summary>
        /// Used for options that apply in both directions, such as the ports, the addresses and
        /// pkt_size.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        /// <summary>
        /// Encoding-only options control sending: bitrate, burst_bits, broadcast and ttl.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        /// <summary>
        /// Decoding-only options control receiving: fifo_size, overrun_nonfatal and timeout.
        /// </summary>
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;

        private const string ConstKey = "udp";
        private const string ConstDescription = null;

        static readonly string[] ConstDefaultWhiteList = new string[]
        {
        };

        /// <summary>
        /// buffer_size, localport and local_port default to -1, which is also their lower bound.
        /// pkt_size defaults to 1472 but also accepts -1. reuse and reuse_socket are bools with a
        /// null default shown as "auto", so they have three states. ttl is limited to 0 through
        /// 255. bitrate and burst_bits are 64-bit values from 0 up to long.MaxValue.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(
                nameof(buffer_size), "System data size (in bytes)", -1,
                ConstFlags1, -1, int.MaxValue),
            new OptionDefInt64(
                nameof(bitrate), "Bits to send per second", 0L,
                ConstFlags2, 0L, long.MaxValue),
            new OptionDefInt64(
                nameof(burst_bits), "Max length of bursts in bits (when using bitrate)", 0L,
                ConstFlags2, 0L, long.MaxValue),
            new OptionDefInt(
                nameof(localport), "Local port", -1,
                ConstFlags1, -1, int.MaxValue),
            new OptionDefInt(
                nameof(local_port), "Local port", -1,
                ConstFlags1, -1, int.MaxValue),
            new OptionDefString(
                nameof(localaddr), "Local address", null,
                ConstFlags1),
            new OptionDefInt(
                nameof(udplite_coverage), "choose UDPLite head size which should be validated by checksum", 0,
                ConstFlags1, 0, int.MaxValue),
            new OptionDefInt(
                nameof(pkt_size), "Maximum UDP packet size", 1472,
                ConstFlags1, -1, int.MaxValue),
            new OptionDefBool(
                nameof(reuse), "explicitly allow reusing UDP sockets", null, "auto",
                ConstFlags1),
            new OptionDefBool(
                nameof(reuse_socket), "explicitly allow reusing UDP sockets", null, "auto",
                ConstFlags1),
            new OptionDefBool(
                nameof(broadcast), "explicitly allow or disallow broadcast destination", false, "False",
                ConstFlags2),
            new OptionDefInt(
                nameof(ttl), "Time to live (multicast only)", 16,
                ConstFlags2, 0, 255),
            new OptionDefBool(
                nameof(connect), "set if connect() should be called on socket", false, "False",
                ConstFlags1),
            new OptionDefInt(
                nameof(fifo_size), "set the UDP receiving circular buffer size, expressed as a number of packets with size of 188 bytes", 7*4096,
                ConstFlags3, 0, int.MaxValue),
            new OptionDefBool(
                nameof(overrun_nonfatal), "survive in case of UDP receiving circular buffer overrun", false, "False",
                ConstFlags3),
            new OptionDefInt(
                nameof(timeout), "set raise error timeout, in microseconds (only in read mode)", 0,
                ConstFlags3, 0, int.MaxValue),
            new OptionDefString(
                nameof(sources), "Source list", null,
                ConstFlags1),
            new OptionDefString(
                nameof(block), "Block list", null,
                ConstFlags1),
        };

        /// <summary>
        /// Like tls, it passes the shared static definitions and an empty whitelist to the base.
        /// </summary>
        public udp() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        [Description("System data size (in bytes)")]
        [DefaultValue(-1)]
        public int? buffer_size
        {
            get => Options.Int[nameof(buffer_size)];
            set => Options.Int[nameof(buffer_size)] = value;
        }

        /// <summary>
        /// Uses the Int64 store, matching its OptionDefInt64 definition; reading it through
        /// Options.Int would address a different typed store.
        /// </summary>
        [Description("Bits to send per second")]
        [DefaultValue(0)]
        public long? bitrate
        {
            get => Options.Int64[nameof(bitrate)];
            set => Options.Int64[nameof(bitrate)] = value;
        }

        [Description("Max length of bursts in bits (when using bitrate)")]
        [DefaultValue(0)]
        public long? burst_bits
        {
            get => Options.Int64[nameof(burst_bits)];
            set => Options.Int64[nameof(burst_bits)] = value;
        }

        /// <summary>
        /// localport and local_port are two separate keys with the same meaning and default -1;
        /// each is stored and read on its own.
        /// </summary>
        [Description("Local port")]
        [DefaultValue(-1)]
        public int? localport
        {
            get => Options.Int[nameof(localport)];
            set => Options.Int[nameof(localport)] = value;
        }

        [Description("Local port")]
        [DefaultValue(-1)]
        public int? local_port
        {
            get => Options.Int[nameof(local_port)];
            set => Options.Int[nameof(local_port)] = value;
        }

        [Description("Local address")]
        public string localaddr
        {
            get => Options.String[nameof(localaddr)];
            set => Options.String[nameof(localaddr)] = value;
        }

        /// <summary>
        /// Limited to 0 through int.MaxValue, with default 0.
        /// </summary>
        [Description("Choose UDPLite head size which should be validated by checksum")]
        [DefaultValue(0)]
        public int? udplite_coverage
        {
            get => Options.Int[nameof(udplite_coverage)];
            set => Options.Int[nameof(udplite_coverage)] = value;
        }

        /// <summary>
        /// The attribute value 1472 must match the definition default; the lower bound -1 is below
        /// zero, unlike most other udp sizes.
        /// </summary>
        [Description("Maximum UDP packet size")]
        [DefaultValue(1472)]
        public int? pkt_size
        {
            get => Options.Int[nameof(pkt_size)];
            set => Options.Int[nameof(pkt_size)] = value;
        }

        /// <summary>
        /// bool? allows three states; null corresponds to the "auto" default in the definition,
        /// while true and false are explicit choices.
        /// </summary>
        [Description("Explicitly allow reusing UDP sockets")]
        [DefaultValue(null)]
        public bool? reuse
        {
            get => Options.Bool[nameof(reuse)];
            set => Options.Bool[nameof(reuse)] = value;
        }

        /// <summary>
        /// Independent of reuse even though the description is the same; setting one does not
        /// change the other.
        /// </summary>
        [Description("Explicitly allow reusing UDP sockets")]
        [DefaultValue(null)]
        public bool? reuse_socket
        {
            get => Options.Bool[nameof(reuse_socket)];
            set => Options.Bool[nameof(reuse_socket)] = value;
        }

        [Description("Explicitly allow or disallow broadcast destination")]
        [DefaultValue(false)]
        public bool? broadcast
        {
            get => Options.Bool[nameof(broadcast)];
            set => Options.Bool[nameof(broadcast)] = value;
        }

        /// <summary>
        /// The definition accepts 0 through 255 with default 16.
        /// </summary>
        [Description("Time to live (multicast only)")]
        [DefaultValue(16)]
        public int? ttl
        {
            get => Options.Int[nameof(ttl)];
            set => Options.Int[nameof(ttl)] = value;
        }

        [Description("Set if connect() should be called on socket")]
        [DefaultValue(false)]
        public bool? connect
        {
            get => Options.Bool[nameof(connect)];
            set => Options.Bool[nameof(connect)] = value;
        }

        /// <summary>
        /// The default 28672 is 7*4096 from the definition, counted in 188-byte packets, so the
        /// default buffer is 28672 × 188 = 5,390,336 bytes.
        /// </summary>
        [Description("Set the UDP receiving circular buffer size, expressed as a number of packets with size of 188 bytes")]
        [DefaultValue(28672)]
        public int? fifo_size
        {
            get => Options.Int[nameof(fifo_size)];
            set => Options.Int[nameof(fifo_size)] = value;
        }

        /// <summary>
        /// A decoding-only bool defaulting to false.
        /// </summary>
        [Description("Survive in case of UDP receiving circular buffer overrun")]
        [DefaultValue(false)]
        public bool? overrun_nonfatal
        {
            get => Options.Bool[nameof(overrun_nonfatal)];
            set => Options.Bool[nameof(overrun_nonfatal)] = value;
        }

        /// <summary>
        /// Measured in microseconds and capped at int.MaxValue, so the largest timeout is about
        /// 2147 seconds; 0 is the default and the lower bound.
        /// </summary>
        [Description("Set raise error timeout, in microseconds (only in read mode)")]
        [DefaultValue(0)]
        public int? timeout
        {
            get => Options.Int[nameof(timeout)];
            set => Options.Int[nameof(timeout)] = value;
        }

        /// <summary>
        /// A free-form string with no range check in its definition; its format is not enforced
        /// here.
        /// </summary>
        [Description("Source list")]
        public string sources
        {
            get => Options.String[nameof(sources)];
            set => Options.String[nameof(sources)] = value;
        }

        /// <summary>
        /// Stored under its own key like sources, as a plain string with a null default.
        /// </summary>
        [Description("Block list")]
        public string block
        {
            get => Options.String[nameof(block)];
            set => Options.String[nameof(block)] = value;
        }
    }
}

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Emby.Ffmpeg.Lib.InputProtocols {
  #region Enums

  #endregion

  #region Structs

  #endregion

  #region Classes

  /// <summary>
  /// Class udplite.
  /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Protocols.InputProtocolBase" />
  /// </summary>
  /// <seealso cref="Emby.Ffmpeg.Model.Features.Protocols.InputProtocolBase" />
  [Serializable]
  public sealed class udplite : InputProtocolBase {
    #region Constants

    /// <summary>
    /// The constant flags1
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;

    /// <summary>
    /// The constant flags2
    /// </summary>
    private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;

    /// <summary>
    /// The constant flags3
    /// </summary>
    private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;

    /// <summary>
    /// The constant key
    /// </summary>
    private const string ConstKey = "udplite";

    /// <summary>
    /// The constant description
    /// </summary>
    private const string ConstDescription = default;

    /// <summary>
    /// The constant default white list
    /// </summary>
    private static readonly string[] ConstDefaultWhiteList = new string[0];

    #endregion

    #region Statics

    /// <summary>
    /// Gets the option list.
    /// </summary>
    /// <value>The option list.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
      new OptionDefInt("buffer_size", "System data size (in bytes)", -1, AvOptionFlags.Decoding | AvOptionFlags.Encoding, -1, Int32.MaxValue),
      new OptionDefInt64("bitrate", "Bits to send per second", 0, AvOptionFlags.Encoding, 0, Int64.MaxValue),
      new OptionDefInt64("burst_bits", "Max length of bursts in bits (when using bitrate)", 0, AvOptionFlags.Encoding, 0, Int64.MaxValue),
      new OptionDefInt("localport", "Local port", -1, AvOptionFlags.Decoding | AvOptionFlags.Encoding, -1, Int32.MaxValue),
      new OptionDefInt("local_port", "Local port", -1, AvOptionFlags.Decoding | AvOptionFlags.Encoding, -1, Int32.MaxValue),
      new OptionDefString("localaddr", "Local address", default, AvOptionFlags.Decoding | AvOptionFlags.Encoding),
      new OptionDefInt("udplite_coverage", "choose UDPLite head size which should be validated by checksum", 0, AvOptionFlags.Decoding | AvOptionFlags.Encoding, 0, Int32.MaxValue),
      new OptionDefInt("pkt_size", "Maximum UDP packet size", 1472, AvOptionFlags.Decoding | AvOptionFlags.Encoding, -1, Int32.MaxValue),
      new OptionDefBool("reuse", "explicitly allow reusing UDP sockets", default, "auto", AvOptionFlags.Decoding | AvOptionFlags.Encoding),
      new OptionDefBool("reuse_socket", "explicitly allow reusing UDP sockets", default, "auto", AvOptionFlags.Decoding | AvOptionFlags.Encoding),
      new OptionDefBool("broadcast", "explicitly allow or disallow broadcast destination", false, "False", AvOptionFlags.Encoding),
      new OptionDefInt("ttl", "Time to live (multicast only)", 16, AvOptionFlags.Encoding, 0, 255),
      new OptionDefBool("connect", "set if connect() should be called on socket", false, "False", AvOptionFlags.Decoding | AvOptionFlags.Encoding),
      new OptionDefInt("fifo_size", "set the UDP receiving circular buffer size, expressed as a number of packets with size of 188 bytes", 28672, AvOptionFlags.Decoding, 0, Int32.MaxValue),
      new OptionDefBool("overrun_nonfatal", "survive in case of UDP receiving circular buffer overrun", false, "False", AvOptionFlags.Decoding),
      new OptionDefInt("timeout", "set raise error timeout, in microseconds (only in read mode)", 0, AvOptionFlags.Decoding, 0, Int32.MaxValue),
      new OptionDefString("sources", "Source list", default, AvOptionFlags.Decoding | AvOptionFlags.Encoding),
      new OptionDefString("block", "Block list", default, AvOptionFlags.Decoding | AvOptionFlags.Encoding)
    };

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="udplite" /> class.
    /// </summary>
    public udplite() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions) {
    }
    #endregion

    #region Properties

    /// <summary>
    /// System data size (in bytes)
    /// </summary>
    /// <value>The buffer size.</value>
    [Description("System data size (in bytes)")]
    [DefaultValue(-1)]
    public Int32? buffer_size {
      // nameof ties the option key to the property name, so renaming the property changes the key.
      // The new key would then no longer match the "buffer_size" entry in OptionDefinitions. The
      // default and lower limit are both -1.
      get => base.Options.Int[nameof(buffer_size)];
      set => base.Options.Int[nameof(buffer_size)] = value;
    }

    /// <summary>
    /// Bits to send per second
    /// </summary>
    /// <value>The bitrate.</value>
    [Description("Bits to send per second")]
    [DefaultValue(0)]
    public Int64? bitrate {
      // The key is defined with OptionDefInt64, so this must use the Int64 collection, not Int.
      // Using the Int collection would read a different typed store than the one the definition
      // describes.
      get => base.Options.Int64[nameof(bitrate)];
      set => base.Options.Int64[nameof(bitrate)] = value;
    }

    /// <summary>
    /// Max length of bursts in bits (when using bitrate)
    /// </summary>
    /// <value>The burst bits.</value>
    [Description("Max length of bursts in bits (when using bitrate)")]
    [DefaultValue(0)]
    public Int64? burst_bits {
      // This is also an Int64 option, like bitrate. It is encoding-only, and its description ties
      // it to bitrate, whose default of 0 leaves bitrate unset.
      get => base.Options.Int64[nameof(burst_bits)];
      set => base.Options.Int64[nameof(burst_bits)] = value;
    }

    /// <summary>
    /// Local port
    /// </summary>
    /// <value>The localport.</value>
    [Description("Local port")]
    [DefaultValue(-1)]
    public Int32? localport {
      // localport and local_port are two separate definitions with the same range of -1 to
      // Int32.MaxValue and a default of -1. Each property touches only its own key.
      get => base.Options.Int[nameof(localport)];
      set => base.Options.Int[nameof(localport)] = value;
    }

    /// <summary>
    /// Local port
    /// </summary>
    /// <value>The local port.</value>
    [Description("Local port")]
    [DefaultValue(-1)]
    public Int32? local_port {
      get => base.Options.Int[nameof(local_port)];
      set => base.Options.Int[nameof(local_port)] = value;
    }

    /// <summary>
    /// Local address
    /// </summary>
    /// <value>The localaddr.</value>
    [Description("Local address")]
    public String localaddr {
      // The definition sets no default value for this key.
      get => base.Options.String[nameof(localaddr)];
      set => base.Options.String[nameof(localaddr)] = value;
    }

    /// <summary>
    /// Choose UDPLite head size which should be validated by checksum
    /// </summary>
    /// <value>The udplite coverage.</value>
    [Description("Choose UDPLite head size which should be validated by checksum")]
    [DefaultValue(0)]
    public Int32? udplite_coverage {
      // The range is 0 to Int32.MaxValue with a default of 0.
      get => base.Options.Int[nameof(udplite_coverage)];
      set => base.Options.Int[nameof(udplite_coverage)] = value;
    }

    /// <summary>
    /// Maximum UDP packet size
    /// </summary>
    /// <value>The pkt_size.</value>
    [Description("Maximum UDP packet size")]
    [DefaultValue(1472)]
    public Int32? pkt_size {
      // The default is 1472 and the lower limit is -1, so a negative value is within the defined
      // range.
      get => base.Options.Int[nameof(pkt_size)];
      set => base.Options.Int[nameof(pkt_size)] = value;
    }

    /// <summary>
    /// Explicitly allow reusing UDP sockets
    /// </summary>
    /// <value>The reuse.</value>
    [Description("Explicitly allow reusing UDP sockets")]
    [DefaultValue(null)]
    public Boolean? reuse {
      // The definition gives no default and shows "auto", so null stands for the automatic choice
      // rather than false. reuse_socket is a separate key with the same meaning.
      get => base.Options.Bool[nameof(reuse)];
      set => base.Options.Bool[nameof(reuse)] = value;
    }

    /// <summary>
    /// Explicitly allow reusing UDP sockets
    /// </summary>
    /// <value>The reuse socket.</value>
    [Description("Explicitly allow reusing UDP sockets")]
    [DefaultValue(null)]
    public Boolean? reuse_socket {
      // This key is distinct from reuse, and each property writes only its own key. Setting one
      // leaves the other unchanged.
      get => base.Options.Bool[nameof(reuse_socket)];
      set => base.Options.Bool[nameof(reuse_socket)] = value;
    }

    /// <summary>
    /// Explicitly allow or disallow broadcast destination
    /// </summary>
    /// <value>The broadcast.</value>
    [Description("Explicitly allow or disallow broadcast destination")]
    [DefaultValue(false)]
    public Boolean? broadcast {
      // The definition flags this for encoding only, so it does not apply when the protocol is
      // used as an input.
      get => base.Options.Bool[nameof(broadcast)];
      set => base.Options.Bool[nameof(broadcast)] = value;
    }

    /// <summary>
    /// Time to live (multicast only)
    /// </summary>
    /// <value>The TTL.</value>
    [Description("Time to live (multicast only)")]
    [DefaultValue(16)]
    public Int32? ttl {
      // The definition limits the value to 0 through 255 with a default of 16. It is flagged for
      // encoding only.
      get => base.Options.Int[nameof(ttl)];
      set => base.Options.Int[nameof(ttl)] = value;
    }

    /// <summary>
    /// Set if connect() should be called on socket
    /// </summary>
    /// <value>The connect.</value>
    [Description("Set if connect() should be called on socket")]
    [DefaultValue(false)]
    public Boolean? connect {
      get => base.Options.Bool[nameof(connect)];
      set => base.Options.Bool[nameof(connect)] = value;
    }

    /// <summary>
    /// Set the UDP receiving circular buffer size, expressed as a number of packets with size of 188 bytes
    /// </summary>
    /// <value>The size of the fifo.</value>
    [Description("Set the UDP receiving circular buffer size, expressed as a number of packets with size of 188 bytes")]
    [DefaultValue(28672)]
    public Int32? fifo_size {
      // The value counts 188-byte packets, not bytes, so the default of 28672 gives 28672 × 188 =
      // 5,390,336 bytes. The definition allows 0 to Int32.MaxValue and marks it for decoding only.
      get => base.Options.Int[nameof(fifo_size)];
      set => base.Options.Int[nameof(fifo_size)] = value;
    }

    /// <summary>
    /// Survive in case of UDP receiving circular buffer overrun
    /// </summary>
    /// <value>The overrun nonfatal.</value>
    [Description("Survive in case of UDP receiving circular buffer overrun")]
    [DefaultValue(false)]
    public Boolean? overrun_nonfatal {
      get => base.Options.Bool[nameof(overrun_nonfatal)];
      set => base.Options.Bool[nameof(overrun_nonfatal)] = value;
    }

    /// <summary>
    /// Set raise error timeout, in microseconds (only in read mode)
    /// </summary>
    /// <value>The timeout.</value>
    [Description("Set raise error timeout, in microseconds (only in read mode)")]
    [DefaultValue(0)]
    public Int32? timeout {
      // This is in microseconds, so 5,000,000 means five seconds. The default of 0 is also the
      // lower limit, and the definition marks the option for decoding only.
      get => base.Options.Int[nameof(timeout)];
      set => base.Options.Int[nameof(timeout)] = value;
    }

    /// <summary>
    /// Source list
    /// </summary>
    /// <value>The sources.</value>
    [Description("Source list")]
    public String sources {
      // The definition sets no default here, and it is defined for both decoding and encoding, as
      // is block.
      get => base.Options.String[nameof(sources)];
      set => base.Options.String[nameof(sources)] = value;
    }

    /// <summary>
    /// Block list
    /// </summary>
    /// <value>The block.</value>
    [Description("Block list")]
    public String block {
      get => base.Options.String[nameof(block)];
      set => base.Options.String[nameof(block)] = value;
    }

    #endregion

    #region Methods

    #endregion
  }

  #endregion
}

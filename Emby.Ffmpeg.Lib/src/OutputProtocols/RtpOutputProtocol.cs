/*
 * Describes the rtp output protocol to the option model. A static table gives each option its
 * name, help text, default, flags and range. The constructor passes that table, the protocol key
 * and an empty default whitelist to the base class. Each typed property reads or writes the entry
 * of the same name in the inherited Options store. The lookup is by string key only, so the
 * property names, their attribute defaults and the table entries must be kept in step. Renaming
 * one side alone breaks the link between a property and its definition.
 */
#pragma warning disable CS1591
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.OutputProtocols;

[Serializable]
public sealed class RtpOutputProtocol : OutputProtocolBase
{
    /// <summary>
    /// Every RTP option except fec is flagged for both encoding and decoding.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
    /// <summary>
    /// This flag is used only by fec, which marks that option as encoding-only.
    /// </summary>
    private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
    private const string ConstKey = "rtp";
    private const string ConstDescription = null;

    /// <summary>
    /// The key is passed as a literal equal to ConstKey, with a null description. Both static
    /// members are set before any instance constructor runs, so their place after the constructor
    /// is harmless.
    /// </summary>
    public RtpOutputProtocol() : base("rtp", ConstDescription, ConstDefaultWhiteList, OptionDefinitions) { }

    /// <summary>
    /// The whitelist is empty, so the base class gets no protocol names for rtp.
    /// </summary>
    private static readonly string[] ConstDefaultWhiteList = [
    ];

    /// <summary>
    /// The numeric entries use -1 as both default and lower bound; ttl, for example, starts at -1
    /// and accepts -1 through 255. timeout is the only 64-bit entry and is bounded by
    /// long.MaxValue. String entries default to null, and bool entries carry false together with
    /// its text form "False".
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
        new OptionDefInt("ttl", "Time to live (multicast only)", -1, ConstFlags1, -1, 255),
        new OptionDefInt("buffer_size", "Send/Receive buffer size (in bytes)", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("rtcp_port", "Custom rtcp port", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("local_rtpport", "Local rtp port", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("local_rtcpport", "Local rtcp port", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefBool("connect", "Connect socket", false, "False", ConstFlags1),
        new OptionDefBool("write_to_source", "Send packets to the source address of the latest received packet", false, "False", ConstFlags1),
        new OptionDefInt("pkt_size", "Maximum packet size", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("dscp", "DSCP class", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt64("timeout", "set timeout (in microseconds) of socket I/O operations", -1L, ConstFlags1, -1, long.MaxValue),
        new OptionDefString("sources", "Source list", null, ConstFlags1),
        new OptionDefString("block", "Block list", null, ConstFlags1),
        new OptionDefString("fec", "FEC", null, ConstFlags2),
        new OptionDefString("localaddr", "Local address", null, ConstFlags1),
    };

    [Description("Time to live (multicast only)")]
    [DefaultValue(-1)]
    public int? ttl
    {
        // The nullable getter reads the Int section of Options under the same key as the table
        // entry.
        get => Options.Int["ttl"];
        set => Options.Int["ttl"] = value;
    }

    [Description("Send/Receive buffer size (in bytes)")]
    [DefaultValue(-1)]
    public int? buffer_size
    {
        get => Options.Int["buffer_size"];
        set => Options.Int["buffer_size"] = value;
    }

    [Description("Custom rtcp port")]
    [DefaultValue(-1)]
    public int? rtcp_port
    {
        get => Options.Int["rtcp_port"];
        set => Options.Int["rtcp_port"] = value;
    }

    [Description("Local rtp port")]
    [DefaultValue(-1)]
    public int? local_rtpport
    {
        get => Options.Int["local_rtpport"];
        set => Options.Int["local_rtpport"] = value;
    }

    [Description("Local rtcp port")]
    [DefaultValue(-1)]
    public int? local_rtcpport
    {
        get => Options.Int["local_rtcpport"];
        set => Options.Int["local_rtcpport"] = value;
    }

    [Description("Connect socket")]
    [DefaultValue(false)]
    public bool? connect
    {
        get => Options.Bool["connect"];
        set => Options.Bool["connect"] = value;
    }

    [Description("Send packets to the source address of the latest received packet")]
    [DefaultValue(false)]
    public bool? write_to_source
    {
        get => Options.Bool["write_to_source"];
        set => Options.Bool["write_to_source"] = value;
    }

    [Description("Maximum packet size")]
    [DefaultValue(-1)]
    public int? pkt_size
    {
        get => Options.Int["pkt_size"];
        set => Options.Int["pkt_size"] = value;
    }

    [Description("DSCP class")]
    [DefaultValue(-1)]
    public int? dscp
    {
        get => Options.Int["dscp"];
        set => Options.Int["dscp"] = value;
    }

    [Description("Set timeout (in microseconds) of socket I/O operations")]
    [DefaultValue(-1)]
    public long? timeout
    {
        // This property uses the Int64 section to match its OptionDefInt64 definition, the one
        // 64-bit option in this class.
        get => Options.Int64["timeout"];
        set => Options.Int64["timeout"] = value;
    }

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
#pragma warning restore CS1591

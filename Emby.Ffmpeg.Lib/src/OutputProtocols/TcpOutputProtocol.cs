/*
 * Describes the tcp output protocol's six socket options, each with a typed property that reads
 * and writes the inherited Options store under the same key. The constructor gives the base class
 * the protocol key, a null description, an empty whitelist and this table. The property names,
 * attribute defaults and table entries are matched only by string, so all three must change
 * together.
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
public sealed class TcpOutputProtocol : OutputProtocolBase
{
    /// <summary>
    /// One flag set, for both encoding and decoding, is shared by all six options.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
    private const string ConstKey = "tcp";
    private const string ConstDescription = null;

    public TcpOutputProtocol() : base("tcp", ConstDescription, ConstDefaultWhiteList, OptionDefinitions) { }

    private static readonly string[] ConstDefaultWhiteList = [
    ];

    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
        new OptionDefInt("listen", "Listen for incoming connections", default(int), ConstFlags1, 0, 2),
        new OptionDefInt("timeout", "set timeout (in microseconds) of socket I/O operations", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("listen_timeout", "Connection awaiting timeout (in milliseconds)", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("send_buffer_size", "Socket send buffer size (in bytes)", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("recv_buffer_size", "Socket receive buffer size (in bytes)", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefBool("tcp_nodelay", "Use TCP_NODELAY to disable nagle's algorithm", false, "False", ConstFlags1),
    };

    [Description("Listen for incoming connections")]
    [DefaultValue(0)]
    public int? listen
    {
        get => Options.Int["listen"];
        set => Options.Int["listen"] = value;
    }

    [Description("Set timeout (in microseconds) of socket I/O operations")]
    [DefaultValue(-1)]
    public int? timeout
    {
        get => Options.Int["timeout"];
        set => Options.Int["timeout"] = value;
    }

    [Description("Connection awaiting timeout (in milliseconds)")]
    [DefaultValue(-1)]
    public int? listen_timeout
    {
        get => Options.Int["listen_timeout"];
        set => Options.Int["listen_timeout"] = value;
    }

    [Description("Socket send buffer size (in bytes)")]
    [DefaultValue(-1)]
    public int? send_buffer_size
    {
        get => Options.Int["send_buffer_size"];
        set => Options.Int["send_buffer_size"] = value;
    }

    [Description("Socket receive buffer size (in bytes)")]
    [DefaultValue(-1)]
    public int? recv_buffer_size
    {
        get => Options.Int["recv_buffer_size"];
        set => Options.Int["recv_buffer_size"] = value;
    }

    [Description("Use TCP_NODELAY to disable nagle's algorithm")]
    [DefaultValue(false)]
    public bool? tcp_nodelay
    {
        get => Options.Bool["tcp_nodelay"];
        set => Options.Bool["tcp_nodelay"] = value;
    }
}
#pragma warning restore CS1591

/*
 * Declares the tee output protocol, which has no options of its own. Its only data is a default
 * whitelist of protocol names passed to the base class.
 */
#pragma warning disable CS1591
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
namespace Emby.Ffmpeg.Lib.OutputProtocols;

[Serializable]
public sealed class TeeOutputProtocol : OutputProtocolBase
{
    private const string ConstKey = "tee";
    private const string ConstDescription = null;

    public TeeOutputProtocol() : base("tee", ConstDescription, ConstDefaultWhiteList, OptionDefinitions) { }

    /// <summary>
    /// These eight protocol names go to the base class as the default whitelist.
    /// </summary>
    private static readonly string[] ConstDefaultWhiteList = [
        "crypto",
        "file",
        "http",
        "https",
        "httpproxy",
        "rtmp",
        "tcp",
        "tls",
    ];

    /// <summary>
    /// The option table is empty, so the base class receives no option definitions.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = [
    ];
}
#pragma warning restore CS1591

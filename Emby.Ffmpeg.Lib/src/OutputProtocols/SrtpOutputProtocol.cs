/*
 * Declares the srtp output protocol's four string options, each with a null description and a null
 * default. Each option is exposed as a string property that reads and writes the inherited Options
 * store under the same key. The constructor passes the protocol key, a null description, an empty
 * whitelist and this table to the base class.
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
public sealed class SrtpOutputProtocol : OutputProtocolBase
{
    /// <summary>
    /// The two "out" options are flagged for encoding and the two "in" options for decoding, so
    /// each pair is marked by direction.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
    private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding;
    private const string ConstKey = "srtp";
    private const string ConstDescription = null;

    public SrtpOutputProtocol() : base("srtp", ConstDescription, ConstDefaultWhiteList, OptionDefinitions) { }

    private static readonly string[] ConstDefaultWhiteList = [
    ];

    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
        new OptionDefString("srtp_out_suite", null, null, ConstFlags1),
        new OptionDefString("srtp_out_params", null, null, ConstFlags1),
        new OptionDefString("srtp_in_suite", null, null, ConstFlags2),
        new OptionDefString("srtp_in_params", null, null, ConstFlags2),
    };

    /// <summary>
    /// The table gives no help text for these options, so each Description attribute only repeats
    /// the option's name.
    /// </summary>
    [Description("The srtp_out_suite")]
    public string srtp_out_suite
    {
        get => Options.String["srtp_out_suite"];
        set => Options.String["srtp_out_suite"] = value;
    }

    [Description("The srtp_out_params")]
    public string srtp_out_params
    {
        get => Options.String["srtp_out_params"];
        set => Options.String["srtp_out_params"] = value;
    }

    [Description("The srtp_in_suite")]
    public string srtp_in_suite
    {
        get => Options.String["srtp_in_suite"];
        set => Options.String["srtp_in_suite"] = value;
    }

    [Description("The srtp_in_params")]
    public string srtp_in_params
    {
        get => Options.String["srtp_in_params"];
        set => Options.String["srtp_in_params"] = value;
    }
}
#pragma warning restore CS1591

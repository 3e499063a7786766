/*
 * Describes the buffersink video filter. It takes video on one input over every color format and
 * declares no outputs, so it can only end a chain in the filter graph. Its single option,
 * pix_fmts, is registered as a binary option and exposed as a string through Options.Binary.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Buffer video frames, and make them available to the end of the filter graph.</summary>
[global::System.Serializable]
public sealed class buffersink : VideoFilterBase
{
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

    const string ConstKey = "buffersink";
    const string ConstDescription = "Buffer video frames, and make them available to the end of the filter graph";

    static readonly InputPin[] ConstInputs =
    {
        new VideoInputPin("default", 0, AllColorFormats)
    };

    /// <summary>
    /// The empty array gives the filter no output pins, so nothing can be linked after it.
    /// </summary>
    static readonly OutputPin[] ConstOutputs =
    {
    };

    const bool ConstSliceThreading = false;
    const bool ConstTimeline = false;
    const bool ConstCommands = false;

    /// <summary>
    /// pix_fmts has a null default and, being a binary option, takes no numeric bounds.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefBinary("pix_fmts", "set the supported pixel formats", null, ConstFlags1)
    };

    public buffersink() : base(
        ConstKey,
        ConstDescription,
        ConstInputs,
        ConstOutputs,
        ConstSliceThreading,
        ConstTimeline,
        ConstCommands,
        OptionDefinitions)
    {
    }

    /// <summary>Set the supported pixel formats</summary>
    [Description("Set the supported pixel formats")]
    public string pix_fmts
    {
        get => Options.Binary["pix_fmts"];
        set => Options.Binary["pix_fmts"] = value;
    }
}

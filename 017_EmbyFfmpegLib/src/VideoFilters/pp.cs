namespace Emby.Ffmpeg.Lib.VideoFilters;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

/// <summary>
/// Filter video using libpostproc.
/// </summary>
[Serializable]
public sealed class pp : VideoFilterBase
{
    /// <summary>
    /// The const flags1.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

    /// <summary>
    /// The const key.
    /// </summary>
    private const string ConstKey = "pp";

    /// <summary>
    /// The const description.
    /// </summary>
    private const string ConstDescription = "Filter video using libpostproc";

    /// <summary>
    /// The const inputs.
    /// </summary>
    private static readonly InputPin[] ConstInputs =
    {
        new VideoInputPin(
            name: VideoPin.Default,
            index: 0,
            colorFormats: new[]
                              {
                                  ColorFormats.yuv444p,
                                  ColorFormats.yuv422p,
                                  ColorFormats.yuv420p,
                                  ColorFormats.gbrp,
                                  ColorFormats.gray,
                                  ColorFormats.yuv411p,
                                  ColorFormats.yuv410p,
                                  ColorFormats.yuvj444p,
                                  ColorFormats.yuvj422p,
                                  ColorFormats.yuvj420p,
                              }),
    };

    /// <summary>
    /// The const outputs.
    /// </summary>
    private static readonly OutputPin[] ConstOutputs =
    {
        new VideoOutputPin(
            name: VideoPin.Default,
            index: 0,
            colorFormats: ConstInputs[0].Video.SupportedFormats),
    };

    /// <summary>
    /// The const slice threading.
    /// </summary>
    private const bool ConstSliceThreading = false;

    /// <summary>
    /// The const timeline.
    /// </summary>
    private const bool ConstTimeline = true;

    /// <summary>
    /// The const commands.
    /// </summary>
    private const bool ConstCommands = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="pp"/> class.
    /// </summary>
    public pp()
        : base(key: ConstKey, description: ConstDescription, inputs: ConstInputs, outputs: ConstOutputs, sliceThreading: ConstSliceThreading, timeline: ConstTimeline, commands: ConstCommands, optionDefinitions: OptionDefinitions)
    {
    }

    /// <summary>
    /// Gets options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new ()
    {
            new OptionDefString(key: "subfilters", description: "set postprocess subfilters",  defaultValue: null, flags: ConstFlags1),
    };

    /// <summary>
    /// Gets or sets subfilters.
    /// </summary>
    [DefaultValue(null)]
    [Description("Set postprocess subfilters")]
    public string? subfilters
    {
        // The whole subfilter chain is one free-form string, passed through unparsed, and it is
        // the only option this filter defines. Null is the default. The output pin reuses the
        // input format list, so frames leave in the same 8-bit planar formats they arrive in.
        get => Options.String["subfilters"];
        // Nothing here checks the text, so malformed subfilter strings are not caught by this
        // property.
        set => Options.String["subfilters"] = value;
    }
}

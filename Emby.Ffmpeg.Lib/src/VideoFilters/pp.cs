namespace Emby.Ffmpeg.Lib.VideoFilters;

using Emby.Ffmpeg.Lib.VideoFilters.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Enums;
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
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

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
                                  ColorFormats.Yuv444p,
                                  ColorFormats.Yuv422p,
                                  ColorFormats.Yuv420p,
                                  ColorFormats.Gbrp,
                                  ColorFormats.Gray,
                                  ColorFormats.Yuv411p,
                                  ColorFormats.Yuv410p,
                                  ColorFormats.Yuvj444p,
                                  ColorFormats.Yuvj422p,
                                  ColorFormats.Yuvj420p,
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
        : base(name: ConstKey, description: ConstDescription, inputPins: ConstInputs, outputPins: ConstOutputs, supportSliceThreading: ConstSliceThreading, supportTimelineEditing: ConstTimeline, acceptsCommands: ConstCommands, optionDefinitions: OptionDefinitions)
    {
    }

    /// <summary>
    /// Gets options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new ()
    {
            new OptionDefString(name: "subfilters", description: "set postprocess subfilters",  defaultValue: null, flags: ConstFlags1),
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

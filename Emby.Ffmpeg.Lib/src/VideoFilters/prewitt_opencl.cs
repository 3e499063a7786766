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
/// Apply prewitt operator.
/// </summary>
[Serializable]
public sealed class prewitt_opencl : VideoFilterBase
{
    /// <summary>
    /// The const flags1.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

    /// <summary>
    /// The const key.
    /// </summary>
    private const string ConstKey = "prewitt_opencl";

    /// <summary>
    /// The const description.
    /// </summary>
    private const string ConstDescription = "Apply prewitt operator";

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
                                  ColorFormats.Opencl,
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
            colorFormats: new[]
                              {
                                  ColorFormats.Opencl,
                              }),
    };

    /// <summary>
    /// The const slice threading.
    /// </summary>
    private const bool ConstSliceThreading = false;

    /// <summary>
    /// The const timeline.
    /// </summary>
    private const bool ConstTimeline = false;

    /// <summary>
    /// The const commands.
    /// </summary>
    private const bool ConstCommands = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="prewitt_opencl"/> class.
    /// </summary>
    public prewitt_opencl()
        : base(name: ConstKey, description: ConstDescription, inputPins: ConstInputs, outputPins: ConstOutputs, supportSliceThreading: ConstSliceThreading, supportTimelineEditing: ConstTimeline, acceptsCommands: ConstCommands, optionDefinitions: OptionDefinitions)
    {
    }

    /// <summary>
    /// Gets options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new ()
    {
            new OptionDefInt("planes", "set planes to filter", 15, ConstFlags1, 0, 15),
            new OptionDefFloat("scale", "set scale", 1F, ConstFlags1, 0.0F, 65535F),
            new OptionDefFloat("delta", "set delta", 0F, ConstFlags1, -65535F, 65535F),
    };

    /// <summary>
    /// Gets or sets planes.
    /// </summary>
    [DefaultValue(15)]
    [Description("Set planes to filter")]
    public int? planes
    {
        // OptionDefinitions builds these options positionally, in the order name, description,
        // default, flags, min, max, as prewitt spells out with names. Name and description are
        // both strings, so swapping them would still compile. Input and output accept only Opencl
        // frames, and timeline editing is off here, unlike prewitt.
        get => Options.Int["planes"];
        set => Options.Int["planes"] = value;
    }

    /// <summary>
    /// Gets or sets scale.
    /// </summary>
    [DefaultValue(1)]
    [Description("Set scale")]
    public float? scale
    {
        // Same range and default as prewitt: 0 to 65535, default 1.
        get => Options.Float["scale"];
        set => Options.Float["scale"] = value;
    }

    /// <summary>
    /// Gets or sets delta.
    /// </summary>
    [DefaultValue(0)]
    [Description("Set delta")]
    public float? delta
    {
        // Same as prewitt: -65535 to 65535, default 0.
        get => Options.Float["delta"];
        set => Options.Float["delta"] = value;
    }
}

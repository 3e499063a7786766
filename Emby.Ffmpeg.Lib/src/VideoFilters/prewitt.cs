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
public sealed class prewitt : VideoFilterBase
{
    /// <summary>
    /// The const flags1.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

    /// <summary>
    /// The const key.
    /// </summary>
    private const string ConstKey = "prewitt";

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
                                  ColorFormats.Yuv444p,
                                  ColorFormats.Yuv422p,
                                  ColorFormats.Yuv420p,
                                  ColorFormats.Gbrp,
                                  ColorFormats.Gray,
                                  ColorFormats.Yuv410p,
                                  ColorFormats.Yuvj444p,
                                  ColorFormats.Yuvj422p,
                                  ColorFormats.Yuvj420p,
                                  ColorFormats.Yuva420p,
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
    private const bool ConstSliceThreading = true;

    /// <summary>
    /// The const timeline.
    /// </summary>
    private const bool ConstTimeline = true;

    /// <summary>
    /// The const commands.
    /// </summary>
    private const bool ConstCommands = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="prewitt"/> class.
    /// </summary>
    public prewitt()
        : base(name: ConstKey, description: ConstDescription, inputPins: ConstInputs, outputPins: ConstOutputs, supportSliceThreading: ConstSliceThreading, supportTimelineEditing: ConstTimeline, acceptsCommands: ConstCommands, optionDefinitions: OptionDefinitions)
    {
    }

    /// <summary>
    /// Gets options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new ()
    {
            new OptionDefInt(name: "planes", description: "set planes to filter",  defaultValue: 15, flags: ConstFlags1, min: 0, max: 15),
            new OptionDefFloat(name: "scale", description: "set scale",  defaultValue: 1f, flags: ConstFlags1, min: 0f, max: 65535f),
            new OptionDefFloat(name: "delta", description: "set delta",  defaultValue: 0f, flags: ConstFlags1, min: -65535f, max: 65535f),
    };

    /// <summary>
    /// Gets or sets planes.
    /// </summary>
    [DefaultValue(15)]
    [Description("Set planes to filter")]
    public int? planes
    {
        // The range is 0 to 15 with a default of 15, which is 0b1111, all four low bits set. Read
        // as a plane mask, 5 (0b0101) selects planes 0 and 2. The fourth bit only matters for
        // four-plane inputs such as Yuva420p.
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
        // Scale ranges from 0 to 65535 with a default of 1, so it cannot be negative, unlike
        // delta.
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
        // Delta ranges from -65535 to 65535 with a default of 0.
        get => Options.Float["delta"];
        set => Options.Float["delta"] = value;
    }
}

namespace Emby.Ffmpeg.Lib.VideoFilters;

using Emby.Ffmpeg.Lib.VideoFilters.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Enums;
using System;
using System.ComponentModel;

/// <summary>
/// Pixel data analysis.
/// </summary>
[Serializable]
public sealed class pixscope : VideoFilterBase
{
    /// <summary>
    /// The const flags1.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

    /// <summary>
    /// The const key.
    /// </summary>
    private const string ConstKey = "pixscope";

    /// <summary>
    /// The const description.
    /// </summary>
    private const string ConstDescription = "Pixel data analysis";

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
                                  Emby.Media.Model.Enums.ColorFormats.Argb,
                                  Emby.Media.Model.Enums.ColorFormats.Rgba,
                                  Emby.Media.Model.Enums.ColorFormats.Abgr,
                                  Emby.Media.Model.Enums.ColorFormats.Bgra,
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
    /// Initializes a new instance of the <see cref="pixscope"/> class.
    /// </summary>
    public pixscope()
        : base(name: ConstKey, description: ConstDescription, inputPins: ConstInputs, outputPins: ConstOutputs, supportSliceThreading: ConstSliceThreading, supportTimelineEditing: ConstTimeline, acceptsCommands: ConstCommands, optionDefinitions: OptionDefinitions)
    {
    }

    /// <summary>
    /// Gets options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new ()
    {
            new OptionDefFloat(name: "x", description: "set scope x offset",  defaultValue: 0.5f, flags: ConstFlags1, min: 0f, max: 1f),
            new OptionDefFloat(name: "y", description: "set scope y offset",  defaultValue: 0.5f, flags: ConstFlags1, min: 0f, max: 1f),
            new OptionDefInt(name: "w", description: "set scope width",  defaultValue: 7, flags: ConstFlags1, min: 1, max: 128),
            new OptionDefInt(name: "h", description: "set scope height",  defaultValue: 7, flags: ConstFlags1, min: 1, max: 128),
            new OptionDefFloat(name: "o", description: "set window opacity",  defaultValue: 0.5f, flags: ConstFlags1, min: 0f, max: 1f),
            new OptionDefFloat(name: "wx", description: "set window x offset",  defaultValue: -1f, flags: ConstFlags1, min: -1f, max: 32767f),
            new OptionDefFloat(name: "wy", description: "set window y offset",  defaultValue: -1f, flags: ConstFlags1, min: -1f, max: 32767f),
    };

    /// <summary>
    /// Gets or sets x.
    /// </summary>
    [DefaultValue(0.5)]
    [Description("Set scope x offset")]
    public float? x
    {
        // The range is 0 to 1 in OptionDefinitions, and the default 0.5 is its midpoint. The
        // setter does not clamp, so out-of-range values reach the option store unchanged. y
        // follows the same rule.
        get => Options.Float["x"];
        set => Options.Float["x"] = value;
    }

    /// <summary>
    /// Gets or sets y.
    /// </summary>
    [DefaultValue(0.5)]
    [Description("Set scope y offset")]
    public float? y
    {
        get => Options.Float["y"];
        set => Options.Float["y"] = value;
    }

    /// <summary>
    /// Gets or sets w.
    /// </summary>
    [DefaultValue(7)]
    [Description("Set scope width")]
    public int? w
    {
        // Scope width ranges from 1 to 128 with a default of 7. h has the same range and default,
        // so the default scope is 7 by 7.
        get => Options.Int["w"];
        set => Options.Int["w"] = value;
    }

    /// <summary>
    /// Gets or sets h.
    /// </summary>
    [DefaultValue(7)]
    [Description("Set scope height")]
    public int? h
    {
        get => Options.Int["h"];
        set => Options.Int["h"] = value;
    }

    /// <summary>
    /// Gets or sets o.
    /// </summary>
    [DefaultValue(0.5)]
    [Description("Set window opacity")]
    public float? o
    {
        // Opacity ranges from 0 to 1 with a default of 0.5.
        get => Options.Float["o"];
        set => Options.Float["o"] = value;
    }

    /// <summary>
    /// Gets or sets wx.
    /// </summary>
    [DefaultValue(-1)]
    [Description("Set window x offset")]
    public float? wx
    {
        // The default -1 is also the range minimum, so it is the only negative value accepted. The
        // upper bound is 32767. wy uses the same bounds and default.
        get => Options.Float["wx"];
        set => Options.Float["wx"] = value;
    }

    /// <summary>
    /// Gets or sets wy.
    /// </summary>
    [DefaultValue(-1)]
    [Description("Set window y offset")]
    public float? wy
    {
        // Stored independently of wx; setting one window offset leaves the other at whatever it
        // held.
        get => Options.Float["wy"];
        set => Options.Float["wy"] = value;
    }
}

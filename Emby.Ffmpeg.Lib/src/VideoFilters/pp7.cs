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
/// Apply Postprocessing 7 filter.
/// </summary>
[Serializable]
public sealed class pp7 : VideoFilterBase
{
    /// <summary>
    /// The const flags1.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

    /// <summary>
    /// The const key.
    /// </summary>
    private const string ConstKey = "pp7";

    /// <summary>
    /// The const description.
    /// </summary>
    private const string ConstDescription = "Apply Postprocessing 7 filter";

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
    /// Initializes a new instance of the <see cref="pp7"/> class.
    /// </summary>
    public pp7()
        : base(name: ConstKey, description: ConstDescription, inputPins: ConstInputs, outputPins: ConstOutputs, supportSliceThreading: ConstSliceThreading, supportTimelineEditing: ConstTimeline, acceptsCommands: ConstCommands, optionDefinitions: OptionDefinitions)
    {
    }

    /// <summary>
    /// Gets options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new ()
    {
            new OptionDefInt(name: "qp", description: "force a constant quantizer parameter",  defaultValue: 0, flags: ConstFlags1, min: 0, max: 63),
            new OptionDefInt(name: "mode", description: "set thresholding mode",  defaultValue: 2, flags: ConstFlags1, min: 0, max: 2, unit: "mode"),
    };

    /// <summary>
    /// Gets or sets qp.
    /// </summary>
    [DefaultValue(0)]
    [Description("Force a constant quantizer parameter")]
    public int? qp
    {
        // The range is 0 to 63 with a default of 0. The setter does not clamp, so the limits exist
        // only in OptionDefinitions.
        get => Options.Int["qp"];
        set => Options.Int["qp"] = value;
    }

    /// <summary>
    /// Gets or sets the mode.
    /// </summary>
    [DefaultValue(2)]
    [Description("Set thresholding mode")]
    public modeEnum? mode
    {
        // The default 2 maps to modeEnum.medium, so the DefaultValue attribute and the option
        // default have to change together.
        get => (modeEnum?)Options.Int["mode"];
        set => Options.Int["mode"] = value is null ? null : (int)value;
    }

    /// <summary>
    /// An enumeration.
    /// </summary>
    public enum modeEnum
    {
        /// <summary>
        /// The values are the stored option numbers, not a ranking. Medium is 2, after soft at 1,
        /// so sorting by value does not give hard, medium, soft; keep the numbers when reordering
        /// members.
        /// </summary>
        [Description("Hard thresholding")]
        hard = 0,
        [Description("Soft thresholding")]
        soft = 1,
        /// <summary>
        /// This is the option default.
        /// </summary>
        [Description("Medium thresholding")]
        medium = 2,
    }
}

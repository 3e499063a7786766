/*
 * Registers the pixelize video filter with the library as a VideoFilterBase, passing the base
 * constructor a fixed filter name, one video input pin, one video output pin, three capability
 * flags and a static table of option definitions. The output pin reuses the input pin's supported
 * format list, so the filter keeps the frame format it is given. Each public property is a typed
 * view over the base Options store, keyed by the same string as its definition, so each key here
 * must stay identical to its definition's name. Long and short spellings (width/w, height/h,
 * mode/m, planes/p) are separate definitions and separate stored values, not linked aliases.
 */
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
/// Pixelize video.
/// </summary>
[Serializable]
public sealed class pixelize : VideoFilterBase
{
    /// <summary>
    /// The const flags1.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

    /// <summary>
    /// The const key.
    /// </summary>
    private const string ConstKey = "pixelize";

    /// <summary>
    /// The const description.
    /// </summary>
    private const string ConstDescription = "Pixelize video";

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
                                  ColorFormats.Rgb24,
                                  ColorFormats.Bgr24,
                                  ColorFormats.Argb,
                                  ColorFormats.Rgba,
                                  ColorFormats.Abgr,
                                  ColorFormats.Bgra,
                                  ColorFormats.Yuv444p,
                                  ColorFormats.Yuv422p,
                                  ColorFormats.Yuv422p10le,
                                  ColorFormats.Yuv422p9le,
                                  ColorFormats.Yuv420p,
                                  ColorFormats.Yuv420p10le,
                                  ColorFormats.Yuv420p9le,
                                  ColorFormats.Gbrp,
                                  ColorFormats.Gray,
                                  ColorFormats.Yuv411p,
                                  ColorFormats.Yuv410p,
                                  ColorFormats.Yuvj444p,
                                  ColorFormats.Yuvj440p,
                                  ColorFormats.Yuvj422p,
                                  ColorFormats.Yuvj420p,
                                  ColorFormats.Yuvj411p,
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
    /// Initializes a new instance of the <see cref="pixelize"/> class.
    /// </summary>
    public pixelize()
        : base(name: ConstKey, description: ConstDescription, inputPins: ConstInputs, outputPins: ConstOutputs, supportSliceThreading: ConstSliceThreading, supportTimelineEditing: ConstTimeline, acceptsCommands: ConstCommands, optionDefinitions: OptionDefinitions)
    {
    }

    /// <summary>
    /// Gets options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new ()
    {
            new OptionDefInt(name: "width", description: "set block width",  defaultValue: 16, flags: ConstFlags1, min: 1, max: 256),
            new OptionDefInt(name: "w", description: "set block width",  defaultValue: 16, flags: ConstFlags1, min: 1, max: 256),
            new OptionDefInt(name: "height", description: "set block height",  defaultValue: 16, flags: ConstFlags1, min: 1, max: 256),
            new OptionDefInt(name: "h", description: "set block height",  defaultValue: 16, flags: ConstFlags1, min: 1, max: 256),
            new OptionDefInt(name: "mode", description: "set the pixelize mode",  defaultValue: 0, flags: ConstFlags1, min: 0, max: 2, unit: "mode"),
            new OptionDefInt(name: "m", description: "set the pixelize mode",  defaultValue: 0, flags: ConstFlags1, min: 0, max: 2, unit: "mode"),
            new OptionDefString(name: "planes", description: "set what planes to filter",  defaultValue: null, flags: ConstFlags1),
            new OptionDefString(name: "p", description: "set what planes to filter",  defaultValue: null, flags: ConstFlags1),
    };

    /// <summary>
    /// Gets or sets width.
    /// </summary>
    [DefaultValue(16)]
    [Description("Set block width")]
    public int? width
    {
        // Reads the stored block width under the "width" key, so the string here must match the
        // definition's name. The definition bounds it to 1..256 with 16 as default, so a default
        // block is 16 pixels wide.
        get => Options.Int["width"];
        // Writes straight through to the store under "width" only, so the "w" entry keeps its own
        // value. Setting width to 8 leaves w at whatever it already holds.
        set => Options.Int["width"] = value;
    }

    /// <summary>
    /// Gets or sets w.
    /// </summary>
    [DefaultValue(16)]
    [Description("Set block width")]
    public int? w
    {
        // Short-name counterpart of width with its own key "w". Its definition has the same 1..256
        // range and default 16.
        get => Options.Int["w"];
        // Stores under "w" alone, so width and w can hold different values at the same time, for
        // example width=8 and w=32.
        set => Options.Int["w"] = value;
    }

    /// <summary>
    /// Gets or sets height.
    /// </summary>
    [DefaultValue(16)]
    [Description("Set block height")]
    public int? height
    {
        // Reads the block height from "height". The definition allows 1..256 with default 16, so
        // with both width and height at default, blocks are 16x16.
        get => Options.Int["height"];
        // Writes "height" only; the separate "h" entry is left as it was.
        set => Options.Int["height"] = value;
    }

    /// <summary>
    /// Gets or sets h.
    /// </summary>
    [DefaultValue(16)]
    [Description("Set block height")]
    public int? h
    {
        // Reads the short key "h" for block height, which has the same 1..256 bounds and default
        // as "height".
        get => Options.Int["h"];
        // Stores under "h" without touching "height".
        set => Options.Int["h"] = value;
    }

    /// <summary>
    /// Gets or sets the mode.
    /// </summary>
    [DefaultValue(0)]
    [Description("Set the pixelize mode")]
    public modeEnum? mode
    {
        // Converts the stored int? to modeEnum? with a plain cast, which keeps any number, named
        // or not. A stored 2 reads as max, and a stored null reads as null.
        get => (modeEnum?)Options.Int["mode"];
        // Passes null through so the key can be cleared. Otherwise it stores the member's number,
        // so min becomes 1.
        set => Options.Int["mode"] = value is null ? null : (int)value;
    }

    /// <summary>
    /// Gets or sets m.
    /// </summary>
    [DefaultValue(0)]
    [Description("Set the pixelize mode")]
    public mEnum? m
    {
        // Uses the same mapping as mode but through mEnum and the separate "m" key. Setting m does
        // not change mode.
        get => (mEnum?)Options.Int["m"];
        // Passes null through and otherwise stores the member's number, for example max as 2.
        set => Options.Int["m"] = value is null ? null : (int)value;
    }

    /// <summary>
    /// Gets or sets planes.
    /// </summary>
    [DefaultValue(null)]
    [Description("Set what planes to filter")]
    public string? planes
    {
        // Holds the plane selection as a raw string with a null default. Nothing here parses or
        // checks it.
        get => Options.String["planes"];
        // Passes the string to the "planes" key unchanged, including null.
        set => Options.String["planes"] = value;
    }

    /// <summary>
    /// Gets or sets p.
    /// </summary>
    [DefaultValue(null)]
    [Description("Set what planes to filter")]
    public string? p
    {
        // Reads the short key "p" for the plane string, stored apart from "planes".
        get => Options.String["p"];
        // Writes "p" only; "planes" keeps its own value.
        set => Options.String["p"] = value;
    }

    /// <summary>
    /// An enumeration.
    /// </summary>
    public enum modeEnum
    {
        /// <summary>
        /// The numbers 0..2 match the "mode" definition's min 0 and max 2. Renumbering a member
        /// changes what gets stored.
        /// </summary>
        [Description("Average")]
        avg = 0,
        /// <summary>
        /// Stored as 1 when selected through mode.
        /// </summary>
        [Description("Minimum")]
        min = 1,
        /// <summary>
        /// Stored as 2, the definition's upper bound.
        /// </summary>
        [Description("Maximum")]
        max = 2,
    }

    /// <summary>
    /// An enumeration.
    /// </summary>
    public enum mEnum
    {
        /// <summary>
        /// mEnum repeats modeEnum value for value, so "m" takes the same numbers as "mode". The two
        /// enums are distinct types, so converting one to the other needs a cast through int.
        /// </summary>
        [Description("Average")]
        avg = 0,
        /// <summary>
        /// Matches modeEnum.min at 1.
        /// </summary>
        [Description("Minimum")]
        min = 1,
        /// <summary>
        /// Matches modeEnum.max at 2, the upper bound of the "m" definition.
        /// </summary>
        [Description("Maximum")]
        max = 2,
    }
}

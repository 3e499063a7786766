/*
 * Registers the pseudocolor video filter with the library as a VideoFilterBase: a fixed name, one
 * video input pin, one video output pin, capability flags and a static option table, all passed to
 * the base constructor. Unlike filters that pass their format through, its input pin takes only
 * single-channel gray formats from 8 to 16 bits, while its output pin offers only planar GBR and
 * GBRA formats, so the format family changes across the filter. Four expression strings c0..c3, a
 * base component index, a colour preset and an opacity make up the options. Each property is a
 * typed view over the base Options store under its definition's name. Long and short spellings
 * (index/i, preset/p) are stored as independent entries.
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
/// Make pseudocolored video frames.
/// </summary>
[Serializable]
public sealed class pseudocolor : VideoFilterBase
{
    /// <summary>
    /// The const flags1.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

    /// <summary>
    /// The const key.
    /// </summary>
    private const string ConstKey = "pseudocolor";

    /// <summary>
    /// The const description.
    /// </summary>
    private const string ConstDescription = "Make pseudocolored video frames";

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
                                  ColorFormats.Gray,
                                  ColorFormats.Gray10le,
                                  ColorFormats.Gray12le,
                                  ColorFormats.Gray9le,
                                  ColorFormats.Gray14be,
                                  ColorFormats.Gray14le,
                                  ColorFormats.Gray16be,
                                  ColorFormats.Gray16le,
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
                                  ColorFormats.Gbrp,
                                  ColorFormats.Gbrp9le,
                                  ColorFormats.Gbrp10le,
                                  ColorFormats.Gbrp12le,
                                  ColorFormats.Gbrp14le,
                                  ColorFormats.Gbrp16le,
                                  ColorFormats.Gbrap,
                                  ColorFormats.Gbrap10le,
                                  ColorFormats.Gbrap12le,
                                  ColorFormats.Gbrap16le,
                              }),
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
    /// Initializes a new instance of the <see cref="pseudocolor"/> class.
    /// </summary>
    public pseudocolor()
        : base(name: ConstKey, description: ConstDescription, inputPins: ConstInputs, outputPins: ConstOutputs, supportSliceThreading: ConstSliceThreading, supportTimelineEditing: ConstTimeline, acceptsCommands: ConstCommands, optionDefinitions: OptionDefinitions)
    {
    }

    /// <summary>
    /// Gets options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new ()
    {
            new OptionDefString(name: "c0", description: "set component #0 expression",  defaultValue: null, flags: ConstFlags1),
            new OptionDefString(name: "c1", description: "set component #1 expression",  defaultValue: null, flags: ConstFlags1),
            new OptionDefString(name: "c2", description: "set component #2 expression",  defaultValue: null, flags: ConstFlags1),
            new OptionDefString(name: "c3", description: "set component #3 expression",  defaultValue: null, flags: ConstFlags1),
            new OptionDefInt(name: "index", description: "set component as base",  defaultValue: 0, flags: ConstFlags1, min: 0, max: 3),
            new OptionDefInt(name: "i", description: "set component as base",  defaultValue: 0, flags: ConstFlags1, min: 0, max: 3),
            new OptionDefInt(name: "preset", description: "set preset",  defaultValue: -1, flags: ConstFlags1, min: -1, max: 14, unit: "preset"),
            new OptionDefInt(name: "p", description: "set preset",  defaultValue: -1, flags: ConstFlags1, min: -1, max: 14, unit: "preset"),
            new OptionDefFloat(name: "opacity", description: "set pseudocolor opacity",  defaultValue: 1f, flags: ConstFlags1, min: 0f, max: 1f),
    };

    /// <summary>
    /// Gets or sets c0.
    /// </summary>
    [DefaultValue(null)]
    [Description("Set component #0 expression")]
    public string? c0
    {
        // Reads the expression for component 0 as an opaque string. The definition's default is
        // null, and nothing here parses it.
        get => Options.String["c0"];
        // Stores the string under "c0" unchanged, including null.
        set => Options.String["c0"] = value;
    }

    /// <summary>
    /// Gets or sets c1.
    /// </summary>
    [DefaultValue(null)]
    [Description("Set component #1 expression")]
    public string? c1
    {
        // Reads the expression for component 1, held the same way as c0.
        get => Options.String["c1"];
        // Writes "c1" only; the other component expressions are independent keys.
        set => Options.String["c1"] = value;
    }

    /// <summary>
    /// Gets or sets c2.
    /// </summary>
    [DefaultValue(null)]
    [Description("Set component #2 expression")]
    public string? c2
    {
        // Reads the expression for component 2, with a null default in its definition.
        get => Options.String["c2"];
        // Stores the string under "c2" unchanged.
        set => Options.String["c2"] = value;
    }

    /// <summary>
    /// Gets or sets c3.
    /// </summary>
    [DefaultValue(null)]
    [Description("Set component #3 expression")]
    public string? c3
    {
        // Reads the expression for component 3, the fourth and last slot, which lines up with the
        // upper bound 3 of "index".
        get => Options.String["c3"];
        // Writes "c3"; its definition has no length or syntax limit.
        set => Options.String["c3"] = value;
    }

    /// <summary>
    /// Gets or sets the index.
    /// </summary>
    [DefaultValue(0)]
    [Description("Set component as base")]
    public int? index
    {
        // Reads the base component number. Its definition range is 0..3, one value for each of
        // c0..c3, with default 0.
        get => Options.Int["index"];
        // Writes straight to "index"; nothing here enforces the 0..3 range or updates "i".
        set => Options.Int["index"] = value;
    }

    /// <summary>
    /// Gets or sets i.
    /// </summary>
    [DefaultValue(0)]
    [Description("Set component as base")]
    public int? i
    {
        // Reads the short key "i" for the base component, with the same 0..3 range and default 0
        // as "index".
        get => Options.Int["i"];
        // Stores under "i" alone, so index=2 and i=0 can coexist.
        set => Options.Int["i"] = value;
    }

    /// <summary>
    /// Gets or sets the preset.
    /// </summary>
    [DefaultValue(-1)]
    [Description("Set preset")]
    public presetEnum? preset
    {
        // Converts the stored int? to presetEnum? with a plain cast, which accepts any number. A
        // stored -1 reads as none, 3 as viridis, and null as null.
        get => (presetEnum?)Options.Int["preset"];
        // Stores null as null to clear the key; otherwise it stores the member's number, so turbo
        // becomes 4.
        set => Options.Int["preset"] = value is null ? null : (int)value;
    }

    /// <summary>
    /// Gets or sets p.
    /// </summary>
    [DefaultValue(-1)]
    [Description("Set preset")]
    public pEnum? p
    {
        // Uses the same conversion as preset but through pEnum under the separate "p" key.
        get => (pEnum?)Options.Int["p"];
        // Writes "p" only, so preset and p can name different presets at once.
        set => Options.Int["p"] = value is null ? null : (int)value;
    }

    /// <summary>
    /// Gets or sets opacity.
    /// </summary>
    [DefaultValue(1)]
    [Description("Set pseudocolor opacity")]
    public float? opacity
    {
        // Reads the opacity float, bounded 0..1 by its definition with default 1.
        get => Options.Float["opacity"];
        // Writes "opacity" directly, with no clamping here.
        set => Options.Float["opacity"] = value;
    }

    /// <summary>
    /// An enumeration.
    /// </summary>
    public enum presetEnum
    {
        /// <summary>
        /// -1 equals the "preset" definition's default and its minimum, so none is the only member
        /// below zero.
        /// </summary>
        [Description("The none value")]
        none = -1,
        /// <summary>
        /// From here the members count up from 0 without gaps, so a member's number is its position
        /// after none.
        /// </summary>
        [Description("The magma value")]
        magma = 0,
        /// <summary>
        /// Stored as 1.
        /// </summary>
        [Description("The inferno value")]
        inferno = 1,
        [Description("The plasma value")]
        plasma = 2,
        [Description("The viridis value")]
        viridis = 3,
        /// <summary>
        /// Stored as 4.
        /// </summary>
        [Description("The turbo value")]
        turbo = 4,
        [Description("The cividis value")]
        cividis = 5,
        /// <summary>
        /// Stored as 6.
        /// </summary>
        [Description("The range1 value")]
        range1 = 6,
        [Description("The range2 value")]
        range2 = 7,
        [Description("The shadows value")]
        shadows = 8,
        /// <summary>
        /// Stored as 9.
        /// </summary>
        [Description("The highlights value")]
        highlights = 9,
        [Description("The solar value")]
        solar = 10,
        /// <summary>
        /// Stored as 11.
        /// </summary>
        [Description("The nominal value")]
        nominal = 11,
        [Description("The preferred value")]
        preferred = 12,
        /// <summary>
        /// Stored as 13, the highest named member.
        /// </summary>
        [Description("The total value")]
        total = 13,
    }

    /// <summary>
    /// An enumeration.
    /// </summary>
    public enum pEnum
    {
        /// <summary>
        /// pEnum repeats presetEnum member for member, so "p" and "preset" store the same numbers
        /// for the same names. The two are separate types, so converting between them needs a cast
        /// through int.
        /// </summary>
        [Description("The none value")]
        none = -1,
        /// <summary>
        /// Matches presetEnum.magma at 0.
        /// </summary>
        [Description("The magma value")]
        magma = 0,
        [Description("The inferno value")]
        inferno = 1,
        [Description("The plasma value")]
        plasma = 2,
        [Description("The viridis value")]
        viridis = 3,
        /// <summary>
        /// Matches presetEnum.turbo at 4.
        /// </summary>
        [Description("The turbo value")]
        turbo = 4,
        [Description("The cividis value")]
        cividis = 5,
        [Description("The range1 value")]
        range1 = 6,
        [Description("The range2 value")]
        range2 = 7,
        /// <summary>
        /// Matches presetEnum.shadows at 8.
        /// </summary>
        [Description("The shadows value")]
        shadows = 8,
        [Description("The highlights value")]
        highlights = 9,
        [Description("The solar value")]
        solar = 10,
        [Description("The nominal value")]
        nominal = 11,
        [Description("The preferred value")]
        preferred = 12,
        /// <summary>
        /// Matches presetEnum.total at 13, the last named value.
        /// </summary>
        [Description("The total value")]
        total = 13,
    }
}

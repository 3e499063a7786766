/*
 * Describes the blurdetect video filter: a fixed key, a single video input and output open to all
 * color formats, and seven options mixing float thresholds and integer sizes, all passed to
 * VideoFilterBase by the constructor. Float properties go through Options.Float and integer ones
 * through Options.Int. Each is keyed by the exact name registered in OptionDefinitions, so
 * renaming one side without the other separates the property from its definition.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Blurdetect filter</summary>
[global::System.Serializable]
public sealed class blurdetect : VideoFilterBase
{
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

    const string ConstKey = "blurdetect";
    const string ConstDescription = "Blurdetect filter";

    static readonly InputPin[] ConstInputs =
    {
        new VideoInputPin("default", 0, AllColorFormats)
    };

    static readonly OutputPin[] ConstOutputs =
    {
        new VideoOutputPin("default", 0, AllColorFormats)
    };

    /// <summary>
    /// None of slice threading, timeline support or runtime commands is declared for this filter.
    /// </summary>
    const bool ConstSliceThreading = false;
    const bool ConstTimeline = false;
    const bool ConstCommands = false;

    /// <summary>
    /// The float thresholds are limited to 0–1, and the integer options carry their own bounds as
    /// the last two arguments. block_width and block_height share one description text, so only
    /// their keys tell them apart.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefFloat("high", "Set high threshold", 0.117647f, ConstFlags1, 0f, 1f),
        new OptionDefFloat("low", "Set low threshold", 0.0588235f, ConstFlags1, 0f, 1f),
        new OptionDefInt("radius", "Search radius for maxima detection", 50, ConstFlags1, 1, 100),
        new OptionDefInt("block_pct", "Block pooling threshold when calculating blurriness", 80, ConstFlags1, 0, 100),
        new OptionDefInt("block_width", "Block size for block-based abbreviation of blurriness", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("block_height", "Block size for block-based abbreviation of blurriness", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("planes", "Set planes to filter", 1, ConstFlags1, 0, 15)
    };

    public blurdetect() : base(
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

    /// <summary>Set high threshold</summary>
    [Description("Set high threshold"), DefaultValue(0.117647)]
    public float? high
    {
        // DefaultValue(0.117647) above is a double literal, so the attribute holds a double while
        // the property and its definition use float. Compare the two with that in mind.
        get => Options.Float["high"];
        set => Options.Float["high"] = value;
    }

    /// <summary>Set low threshold</summary>
    [Description("Set low threshold"), DefaultValue(0.0588235)]
    public float? low
    {
        get => Options.Float["low"];
        set => Options.Float["low"] = value;
    }

    /// <summary>Search radius for maxima detection</summary>
    [Description("Search radius for maxima detection"), DefaultValue(50)]
    public int? radius
    {
        // radius is bounded from 1 to 100 and block_pct from 0 to 100, with defaults of 50 and 80.
        get => Options.Int["radius"];
        set => Options.Int["radius"] = value;
    }

    /// <summary>Block pooling threshold when calculating blurriness</summary>
    [Description("Block pooling threshold when calculating blurriness"), DefaultValue(80)]
    public int? block_pct
    {
        get => Options.Int["block_pct"];
        set => Options.Int["block_pct"] = value;
    }

    /// <summary>Block size for block-based abbreviation of blurriness</summary>
    [Description("Block size for block-based abbreviation of blurriness"), DefaultValue(-1)]
    public int? block_width
    {
        // -1 is both the default and the lowest value the definition accepts, and the upper bound
        // is int.MaxValue; block_height below follows the same rule.
        get => Options.Int["block_width"];
        set => Options.Int["block_width"] = value;
    }

    /// <summary>Block size for block-based abbreviation of blurriness</summary>
    [Description("Block size for block-based abbreviation of blurriness"), DefaultValue(-1)]
    public int? block_height
    {
        get => Options.Int["block_height"];
        set => Options.Int["block_height"] = value;
    }

    /// <summary>Set planes to filter</summary>
    [Description("Set planes to filter"), DefaultValue(1)]
    public int? planes
    {
        get => Options.Int["planes"];
        set => Options.Int["planes"] = value;
    }
}

/*
 * Describes the blockdetect video filter to the library: a fixed key and description, one video
 * input and one video output that accept every color format, and three integer options, all handed
 * to VideoFilterBase by the parameterless constructor. Each typed property reads or writes the
 * inherited Options store under the same string key that OptionDefinitions registers, so a
 * property's key and its definition's name must stay identical.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Blockdetect filter</summary>
[global::System.Serializable]
public sealed class blockdetect : VideoFilterBase
{
    /// <summary>
    /// Both flags are attached to every option definition in this class.
    /// </summary>
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

    const string ConstKey = "blockdetect";
    const string ConstDescription = "Blockdetect filter";

    static readonly InputPin[] ConstInputs =
    {
        new VideoInputPin("default", 0, AllColorFormats)
    };

    static readonly OutputPin[] ConstOutputs =
    {
        new VideoOutputPin("default", 0, AllColorFormats)
    };

    /// <summary>
    /// Slice threading, timeline and runtime commands are all declared off for this filter.
    /// </summary>
    const bool ConstSliceThreading = false;
    const bool ConstTimeline = false;
    const bool ConstCommands = false;

    /// <summary>
    /// Built once and shared by all instances. The third argument is the default and the last two
    /// bound the value, so period_min runs from 2 to 64 with a default of 3.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefInt("period_min", "Minimum period to search for", 3, ConstFlags1, 2, 64),
        new OptionDefInt("period_max", "Maximum period to search for", 24, ConstFlags1, 3, 256),
        new OptionDefInt("planes", "Set planes to filter", 1, ConstFlags1, 0, 15)
    };

    public blockdetect() : base(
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

    /// <summary>Minimum period to search for</summary>
    [Description("Minimum period to search for"), DefaultValue(3)]
    public int? period_min
    {
        get => Options.Int["period_min"];
        set => Options.Int["period_min"] = value;
    }

    /// <summary>Maximum period to search for</summary>
    [Description("Maximum period to search for"), DefaultValue(24)]
    public int? period_max
    {
        get => Options.Int["period_max"];
        set => Options.Int["period_max"] = value;
    }

    /// <summary>Set planes to filter</summary>
    [Description("Set planes to filter"), DefaultValue(1)]
    public int? planes
    {
        get => Options.Int["planes"];
        set => Options.Int["planes"] = value;
    }
}

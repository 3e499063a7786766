/*
 * Describes a video filter keyed psnr that takes a main stream and a reference stream and emits
 * one video output. The constants below go to the VideoFilterBase constructor in a fixed order:
 * key, description, input pins, output pins, the three capability flags, then the static option
 * definitions. Each typed property reads and writes the inherited Options collection through the
 * indexer for its value type, under the string key shown in that property. Only stats_file is
 * declared in OptionDefinitions. The f, stats_version and output_max keys are reached only through
 * their properties.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Calculate the PSNR between two video streams</summary>
[Serializable]
public sealed class PsnrFilter : VideoFilterBase
{
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    const String ConstKey = "psnr";
    const String ConstDescription = "Calculate the PSNR between two video streams";
    /// <summary>
    /// Pin order matters: the main stream is index 0 and the reference is index 1, and both accept
    /// every color format.
    /// </summary>
    static readonly InputPin[] ConstInputs = [new VideoInputPin("main", 0, AllColorFormats), new VideoInputPin("reference", 1, AllColorFormats)];
    static readonly OutputPin[] ConstOutputs = [new VideoOutputPin("default", 0, AllColorFormats)];
    /// <summary>
    /// Slice threading is declared, while timeline and runtime commands are not.
    /// </summary>
    const Boolean ConstSliceThreading = true;
    const Boolean ConstTimeline = false;
    const Boolean ConstCommands = false;

    /// <summary>Static option definitions</summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
        new OptionDefString("stats_file", "set file where to store per-frame difference information", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering)
    };

    /// <summary>Class constructor</summary>
    public PsnrFilter() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

    /// <summary>Set file where to store per-frame difference information</summary>
    [Description("Set file where to store per-frame difference information")]
    public String stats_file { get => Options.String[nameof(stats_file)]; set => Options.String[nameof(stats_file)] = value; }

    /// <summary>Set file where to store per-frame difference information</summary>
    [Description("Set file where to store per-frame difference information")]
    public String StatsFileAlias { get => Options.String["f"]; set => Options.String["f"] = value; }

    /// <summary>Set the format version for the stats file.</summary>
    [Description("Set the format version for the stats file.")]
    [DefaultValue(1)]
    public Int32? stats_version { get => Options.Int[nameof(stats_version)]; set => Options.Int[nameof(stats_version)] = value; }

    /// <summary>Add raw stats (max values) to the output log.</summary>
    [Description("Add raw stats (max values) to the output log.")]
    [DefaultValue(false)]
    public Boolean? output_max { get => Options.Bool[nameof(output_max)]; set => Options.Bool[nameof(output_max)] = value; }
}

/*
 * Describes the one-in, one-out video filter keyed random, which declares two typed options and
 * exposes each through a property whose nameof key matches the definition's name. The frames
 * option defaults to 30 within a range of 2 to 512. The seed option is a 64-bit value that
 * defaults to -1, has -1 as its minimum and has no upper bound.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Return random frames</summary>
[Serializable]
public sealed class random : VideoFilterBase
{
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    const String ConstKey = "random";
    const String ConstDescription = "Return random frames";
    /// <summary>
    /// A single video input and output at index 0, each accepting every color format.
    /// </summary>
    static readonly InputPin[] ConstInputs = [new VideoInputPin("default", 0, AllColorFormats)];
    static readonly OutputPin[] ConstOutputs = [new VideoOutputPin("default", 0, AllColorFormats)];
    /// <summary>
    /// Slice threading, timeline and commands are all off for this filter.
    /// </summary>
    const Boolean ConstSliceThreading = false;
    const Boolean ConstTimeline = false;
    const Boolean ConstCommands = false;

    /// <summary>Static option definitions</summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefInt("frames", "set number of frames in cache", 30, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 2, 512),
        new OptionDefInt64("seed", "set the seed", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, null),
    };

    /// <summary>Class constructor</summary>
    public random() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

    /// <summary>Set number of frames in cache</summary>
    [Description("Set number of frames in cache")]
    [DefaultValue(30)]
    public Int32? frames { get => Options.Int[nameof(frames)]; set => Options.Int[nameof(frames)] = value; }

    /// <summary>Set the seed</summary>
    [Description("Set the seed")]
    [DefaultValue(-1)]
    public Int64? seed { get => Options.Int64[nameof(seed)]; set => Options.Int64[nameof(seed)] = value; }
}

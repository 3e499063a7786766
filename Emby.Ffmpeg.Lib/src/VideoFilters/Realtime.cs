/*
 * Describes the video filter keyed realtime, with one input and one output and no slice threading,
 * timeline or commands. Two options are declared and exposed through properties whose nameof keys
 * match. The limit option is a duration that defaults to 2 and is read back as a TimeSpan. The
 * speed option is a double that defaults to 1, has an upper bound of Double.MaxValue and has no
 * lower bound.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Slow down filtering to match realtime</summary>
[Serializable]
public sealed class realtime : VideoFilterBase
{
    /// <summary>
    /// Audio parameters are flagged alongside video and filtering, and the option definitions spell
    /// out the same three flags.
    /// </summary>
    const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    const String ConstKey = "realtime";
    const String ConstDescription = "Slow down filtering to match realtime";
    /// <summary>
    /// Although the flags include audio, both pins here are video pins at index 0 accepting every
    /// color format.
    /// </summary>
    static readonly InputPin[] ConstInputs = [new VideoInputPin("default", 0, AllColorFormats)];
    static readonly OutputPin[] ConstOutputs = [new VideoOutputPin("default", 0, AllColorFormats)];
    const Boolean ConstSliceThreading = false;
    const Boolean ConstTimeline = false;
    const Boolean ConstCommands = false;

    /// <summary>Static option definitions</summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefDuration("limit", "sleep time limit", 2, AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering, null, null),
        new OptionDefDouble("speed", "speed factor", 1, AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering, null, Double.MaxValue),
    };

    /// <summary>Class constructor</summary>
    public realtime() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

    /// <summary>Sleep time limit</summary>
    [Description("Sleep time limit")]
    [DefaultValue(2)]
    public TimeSpan? limit { get => Options.Duration[nameof(limit)]; set => Options.Duration[nameof(limit)] = value; }

    /// <summary>Speed factor</summary>
    [Description("Speed factor")]
    [DefaultValue(1)]
    public Double? speed { get => Options.Double[nameof(speed)]; set => Options.Double[nameof(speed)] = value; }
}

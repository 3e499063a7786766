/*
 * Describes the video filter keyed qp, with one input, one output and timeline support but no
 * slice threading or commands.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Change video quantization parameters</summary>
[Serializable]
public sealed class QpFilter : VideoFilterBase
{
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    /// <summary>
    /// The same constant also names the only option definition, a string expression with no
    /// default, so the option and the filter share the key qp; no typed property exposes it in this
    /// class.
    /// </summary>
    const String ConstKey = "qp";
    const String ConstDescription = "Change video quantization parameters";
    static readonly InputPin[] ConstInputs = [new VideoInputPin("default", 0, AllColorFormats)];
    static readonly OutputPin[] ConstOutputs = [new VideoOutputPin("default", 0, AllColorFormats)];
    const Boolean ConstSliceThreading = false;
    /// <summary>
    /// Timeline is the only capability this filter turns on.
    /// </summary>
    const Boolean ConstTimeline = true;
    const Boolean ConstCommands = false;

    /// <summary>Static option definitions</summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
        new OptionDefString(ConstKey, "set qp expression", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering)
    };

    /// <summary>Class constructor</summary>
    public QpFilter() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }
}

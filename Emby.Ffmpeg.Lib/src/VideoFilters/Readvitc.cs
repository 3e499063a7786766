/*
 * Describes the one-in, one-out video filter keyed readvitc, with slice threading, timeline and
 * commands all disabled. Its OptionDefinitions collection is empty, so its three settings live
 * only as properties over the inherited Options collection. The first, scan_max, is an integer
 * stored under its own name with a default of 45. The black and white thresholds are doubles
 * stored under thr_b and thr_w, defaulting to 0.20 and 0.60.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Read vertical interval timecode and write it to frame metadata</summary>
[Serializable]
public sealed class readvitc : VideoFilterBase
{
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    const String ConstKey = "readvitc";
    const String ConstDescription = "Read vertical interval timecode and write it to frame metadata";
    /// <summary>
    /// The input and output pins are both named default at index 0 and accept every color format.
    /// </summary>
    static readonly InputPin[] ConstInputs = [new VideoInputPin("default", 0, AllColorFormats)];
    static readonly OutputPin[] ConstOutputs = [new VideoOutputPin("default", 0, AllColorFormats)];
    /// <summary>
    /// All three flags are false and go to the base constructor in the order declared here.
    /// </summary>
    const Boolean ConstSliceThreading = false;
    const Boolean ConstTimeline = false;
    const Boolean ConstCommands = false;

    /// <summary>Static option definitions</summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    /// <summary>Class constructor</summary>
    public readvitc() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

    /// <summary>Maximum line numbers to scan for VITC data</summary>
    [Description("Maximum line numbers to scan for VITC data")]
    [DefaultValue(45)]
    public Int32? scan_max { get => Options.Int[nameof(scan_max)]; set => Options.Int[nameof(scan_max)] = value; }

    /// <summary>Black color threshold</summary>
    [Description("Black color threshold")]
    [DefaultValue(0.20)]
    public Double? BlackThreshold { get => Options.Double["thr_b"]; set => Options.Double["thr_b"] = value; }

    /// <summary>White color threshold</summary>
    [Description("White color threshold")]
    [DefaultValue(0.60)]
    public Double? WhiteThreshold { get => Options.Double["thr_w"]; set => Options.Double["thr_w"] = value; }
}

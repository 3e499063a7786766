using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Read EIA-608 Closed Caption codes from input video and write them to frame metadata</summary>
[Serializable]
public sealed class readeia608 : VideoFilterBase
{
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    /// <summary>
    /// The option definitions are empty, so the properties below are read and written only through
    /// the Options store, three of them under the short keys spw, chp and lp.
    /// </summary>
    const String ConstKey = "readeia608";
    const String ConstDescription = "Read EIA-608 Closed Caption codes from input video and write them to frame metadata";
    /// <summary>
    /// By default scan_min is 0 and scan_max is 29, and 0.27 of the frame width is set aside for
    /// sync code detection.
    /// </summary>
    static readonly InputPin[] ConstInputs = [new VideoInputPin("default", 0, AllColorFormats)];
    static readonly OutputPin[] ConstOutputs = [new VideoOutputPin("default", 0, AllColorFormats)];
    /// <summary>
    /// This filter declares both slice threading and timeline support. Keep the Boolean order,
    /// since the base constructor takes them by position.
    /// </summary>
    const Boolean ConstSliceThreading = true;
    const Boolean ConstTimeline = true;
    const Boolean ConstCommands = false;

    /// <summary>Static option definitions</summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    /// <summary>Class constructor</summary>
    public readeia608() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

    /// <summary>Set from which line to scan for codes</summary>
    [Description("Set from which line to scan for codes")]
    [DefaultValue(0)]
    public Int32? scan_min { get => Options.Int[nameof(scan_min)]; set => Options.Int[nameof(scan_min)] = value; }

    /// <summary>Set to which line to scan for codes</summary>
    [Description("Set to which line to scan for codes")]
    [DefaultValue(29)]
    public Int32? scan_max { get => Options.Int[nameof(scan_max)]; set => Options.Int[nameof(scan_max)] = value; }

    /// <summary>Set ratio of width reserved for sync code detection</summary>
    [Description("Set ratio of width reserved for sync code detection")]
    [DefaultValue(0.27)]
    public Single? SyncWidthRatio { get => Options.Float["spw"]; set => Options.Float["spw"] = value; }

    /// <summary>Check and apply parity bit</summary>
    [Description("Check and apply parity bit")]
    [DefaultValue(false)]
    public Boolean? CheckParity { get => Options.Bool["chp"]; set => Options.Bool["chp"] = value; }

    /// <summary>Lowpass line prior to processing</summary>
    [Description("Lowpass line prior to processing")]
    [DefaultValue(true)]
    public Boolean? Lowpass { get => Options.Bool["lp"]; set => Options.Bool["lp"] = value; }
}

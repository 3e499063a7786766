/*
 * Describes the vmafmotion video filter to the base class: the constructor passes the fixed key,
 * description, pin arrays, capability flags and the shared static option definitions to
 * VideoFilterBase, and the stats_file property reads and writes its value through the inherited
 * Options string store.
 */
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>
/// Calculate the VMAF Motion score
/// </summary>
[Serializable]
public sealed class vmafmotion : VideoFilterBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    private const string ConstKey = "vmafmotion";
    private const string ConstDescription = "Calculate the VMAF Motion score";
    /// <summary>
    /// Both pin arrays have one element, so the filter is declared with one input and one output.
    /// </summary>
    private static readonly InputPin[] ConstInputs 
        = new InputPin[1];
    private static readonly OutputPin[] ConstOutputs 
        = new OutputPin[1];
    /// <summary>
    /// These three flags go to the base constructor by position, in slice-threading, timeline,
    /// commands order.
    /// </summary>
    private const bool ConstSliceThreading = false;
    private const bool ConstTimeline = false;
    private const bool ConstCommands = false;

    /// <summary>
    /// Calculate the VMAF Motion score
    /// </summary>
    public vmafmotion() : base( ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands,
        OptionDefinitions)
    {
    }

    /// <summary>
    /// vmafmotion Option Definitions
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } 
 
    /// <summary>
    /// Set file where to store per-frame difference information
    /// </summary>
    [Description("Set file where to store per-frame difference information")]
    public string stats_file
    {
        // The key must match the filter's option name, since the same string is used on get and
        // set.
        get => Options.String["stats_file"];
        set => Options.String["stats_file"] = value;
    }
}

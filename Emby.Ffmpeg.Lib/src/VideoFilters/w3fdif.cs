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
/// Apply Martin Weston three field deinterlace
/// </summary>
[Serializable]
public sealed class w3fdif : VideoFilterBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    private const string ConstKey = "w3fdif";
    private const string ConstDescription = "Apply Martin Weston three field deinterlace";
    /// <summary>
    /// The array lengths give one input and one output pin; both slots are left null here.
    /// </summary>
    private static readonly InputPin[] ConstInputs 
        = new InputPin[1];
    private static readonly OutputPin[] ConstOutputs 
        = new OutputPin[1];
    /// <summary>
    /// Unlike the other two filters, slice threading and timeline support are on here; commands
    /// stay off. The base constructor reads these by position.
    /// </summary>
    private const bool ConstSliceThreading = true;
    private const bool ConstTimeline = true;
    private const bool ConstCommands = false;

    /// <summary>
    /// Apply Martin Weston three field deinterlace
    /// </summary>
    public w3fdif() : base( ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands,
        OptionDefinitions)
    {
    }

    /// <summary>
    /// w3fdif Option Definitions
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } 
 
    /// <summary>
    /// Specify the filter
    /// </summary>
    [Description("Specify the filter")]
    [DefaultValue(filterEnum.complex)]
    public filterEnum? filter
    {
        get
        {
            var value = Options.Int["filter"];
            if (value == null) return null;
            // Any stored int is cast without a range check. The named values are simple 0 and
            // complex 1, the default.
            return (filterEnum?)value;
        }
        set => Options.Int["filter"] = (int?)value;
    }
    public enum filterEnum
    {
        /// <summary>
        /// The simple value
        /// </summary>
        [Description("The simple value")]
        simple = 0,
        /// <summary>
        /// The complex value
        /// </summary>
        [Description("The complex value")]
        complex = 1,
    }
    
    /// <summary>
    /// Specify the interlacing mode
    /// </summary>
    [Description("Specify the interlacing mode")]
    [DefaultValue(modeEnum.@field)]
    public modeEnum? mode
    {
        get
        {
            var value = Options.Int["mode"];
            if (value == null) return null;
            // The stored ints are frame 0 and field 1, the default; other ints come back as
            // unnamed modeEnum values.
            return (modeEnum?)value;
        }
        set => Options.Int["mode"] = (int?)value;
    }
    public enum modeEnum
    {
        /// <summary>
        /// Send one frame for each frame
        /// </summary>
        [Description("Send one frame for each frame")]
        frame = 0,
        /// <summary>
        /// Send one frame for each field
        /// </summary>
        [Description("Send one frame for each field")]
        @field = 1,
    }
    
    /// <summary>
    /// Specify the assumed picture field parity
    /// </summary>
    [Description("Specify the assumed picture field parity")]
    [DefaultValue(parityEnum.auto)]
    public parityEnum? parity
    {
        get
        {
            var value = Options.Int["parity"];
            if (value == null) return null;
            // auto is -1, so the stored int must be signed: tff 0, bff 1, auto -1. Other ints pass
            // through the cast unchecked.
            return (parityEnum?)value;
        }
        set => Options.Int["parity"] = (int?)value;
    }
    public enum parityEnum
    {
        /// <summary>
        /// Assume top field first
        /// </summary>
        [Description("Assume top field first")]
        tff = 0,
        /// <summary>
        /// Assume bottom field first
        /// </summary>
        [Description("Assume bottom field first")]
        bff = 1,
        /// <summary>
        /// Auto detect parity
        /// </summary>
        [Description("Auto detect parity")]
        auto = -1,
    }
    
    /// <summary>
    /// Specify which frames to deinterlace
    /// </summary>
    [Description("Specify which frames to deinterlace")]
    [DefaultValue(deintEnum.all)]
    public deintEnum? deint
    {
        get
        {
            var value = Options.Int["deint"];
            if (value == null) return null;
            // The stored ints are all 0, the default, and interlaced 1. Any other int is cast
            // without a range check.
            return (deintEnum?)value;
        }
        set => Options.Int["deint"] = (int?)value;
    }
    public enum deintEnum
    {
        /// <summary>
        /// Deinterlace all frames
        /// </summary>
        [Description("Deinterlace all frames")]
        all = 0,
        /// <summary>
        /// Only deinterlace frames marked as interlaced
        /// </summary>
        [Description("Only deinterlace frames marked as interlaced")]
        interlaced = 1,
    }
}

using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>
/// Quick Sync Video VPP
/// </summary>
[Serializable]
public sealed class vpp_qsv : VideoFilterBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
    private const string ConstKey = "vpp_qsv";
    private const string ConstDescription = "Quick Sync Video VPP";
    private static readonly InputPin[] ConstInputs 
        = new InputPin[1];
    private static readonly OutputPin[] ConstOutputs 
        = new OutputPin[1];
    /// <summary>
    /// The base constructor reads these flags by position. Slice threading, timeline and command
    /// support are all off here.
    /// </summary>
    private const bool ConstSliceThreading = false;
    private const bool ConstTimeline = false;
    private const bool ConstCommands = false;

    /// <summary>
    /// Quick Sync Video VPP
    /// </summary>
    public vpp_qsv() : base( ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands,
        OptionDefinitions)
    {
    }

    /// <summary>
    /// vpp_qsv Option Definitions
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } 
 
    /// <summary>
    /// Deinterlace mode: 0=off, 1=bob, 2=advanced
    /// </summary>
    [Description("Deinterlace mode: 0=off, 1=bob, 2=advanced")]
    [DefaultValue(0)]
    public deinterlaceEnum? deinterlace
    {
        get
        {
            // Null means the option holds no value. It is returned as null, not as the
            // DefaultValue attribute, which is metadata only.
            var value = Options.Int["deinterlace"];
            if (value == null) return null;
            // The cast does no range check. The documented default 0 (off) has no deinterlaceEnum
            // member, so it reads back as (deinterlaceEnum)0, and any other stored int passes
            // through the same way.
            return (deinterlaceEnum?)value;
        }
        // Members are stored as their plain ints: bob as 1, advanced as 2. A null enum stores a
        // null int.
        set => Options.Int["deinterlace"] = (int?)value;
    }
    public enum deinterlaceEnum
    {
        /// <summary>
        /// Bob deinterlace mode.
        /// </summary>
        [Description("Bob deinterlace mode.")]
        bob = 1,
        /// <summary>
        /// Advanced deinterlace mode.
        /// </summary>
        [Description("Advanced deinterlace mode.")]
        advanced = 2,
    }
    
    /// <summary>
    /// Denoise level [0, 100]
    /// </summary>
    [Description("Denoise level [0, 100]")]
    [DefaultValue(0)]
    public int? denoise
    {
        // The [0, 100] range is not enforced here; any int is stored as given. The same applies to
        // detail.
        get => Options.Int["denoise"];
        set => Options.Int["denoise"] = value;
    }
    
    /// <summary>
    /// Enhancement level [0, 100]
    /// </summary>
    [Description("Enhancement level [0, 100]")]
    [DefaultValue(0)]
    public int? detail
    {
        get => Options.Int["detail"];
        set => Options.Int["detail"] = value;
    }
    
    /// <summary>
    /// Output framerate
    /// </summary>
    [Description("Output framerate")]
    [DefaultValue(0)]
    public Rational? framerate
    {
        get => Options.Rational["framerate"];
        set => Options.Rational["framerate"] = value;
    }
    
    /// <summary>
    /// Enable ProcAmp
    /// </summary>
    [Description("Enable ProcAmp")]
    [DefaultValue(0)]
    public int? procamp
    {
        get => Options.Int["procamp"];
        set => Options.Int["procamp"] = value;
    }
    
    /// <summary>
    /// ProcAmp hue
    /// </summary>
    [Description("ProcAmp hue")]
    [DefaultValue(0)]
    public float? hue
    {
        get => Options.Float["hue"];
        set => Options.Float["hue"] = value;
    }
    
    /// <summary>
    /// ProcAmp saturation
    /// </summary>
    [Description("ProcAmp saturation")]
    [DefaultValue(1)]
    public float? saturation
    {
        // The getters never fall back to DefaultValue, so an unset saturation reads as null, not
        // 1. The same holds for contrast.
        get => Options.Float["saturation"];
        set => Options.Float["saturation"] = value;
    }
    
    /// <summary>
    /// ProcAmp contrast
    /// </summary>
    [Description("ProcAmp contrast")]
    [DefaultValue(1)]
    public float? contrast
    {
        get => Options.Float["contrast"];
        set => Options.Float["contrast"] = value;
    }
    
    /// <summary>
    /// ProcAmp brightness
    /// </summary>
    [Description("ProcAmp brightness")]
    [DefaultValue(0)]
    public float? brightness
    {
        get => Options.Float["brightness"];
        set => Options.Float["brightness"] = value;
    }
    
    /// <summary>
    /// Set transpose direction
    /// </summary>
    [Description("Set transpose direction")]
    [DefaultValue(-1)]
    public transposeEnum? transpose
    {
        get
        {
            var value = Options.Int["transpose"];
            if (value == null) return null;
            // This cast is unchecked too. The default -1 lies outside the named range 0 to 6, so
            // an option holding -1 reads back as (transposeEnum)(-1).
            return (transposeEnum?)value;
        }
        set => Options.Int["transpose"] = (int?)value;
    }
    public enum transposeEnum
    {
        /// <summary>
        /// Rotate counter-clockwise with horizontal flip
        /// </summary>
        [Description("Rotate counter-clockwise with horizontal flip")]
        cclock_hflip = 0,
        /// <summary>
        /// Rotate clockwise
        /// </summary>
        [Description("Rotate clockwise")]
        clock = 1,
        /// <summary>
        /// Rotate counter-clockwise
        /// </summary>
        [Description("Rotate counter-clockwise")]
        cclock = 2,
        /// <summary>
        /// Rotate clockwise with horizontal flip
        /// </summary>
        [Description("Rotate clockwise with horizontal flip")]
        clock_hflip = 3,
        /// <summary>
        /// Rotate by half-turn
        /// </summary>
        [Description("Rotate by half-turn")]
        reversal = 4,
        /// <summary>
        /// Flip horizontally
        /// </summary>
        [Description("Flip horizontally")]
        hflip = 5,
        /// <summary>
        /// Flip vertically
        /// </summary>
        [Description("Flip vertically")]
        vflip = 6,
    }
    
    /// <summary>
    /// Set the width crop area expression
    /// </summary>
    [Description("Set the width crop area expression")]
    [DefaultValue(null)]
    public string? cw
    {
        // Crop values are expression text passed through unparsed; nothing here checks them. The
        // same applies to ch, cx and cy.
        get => Options.String["cw"];
        set => Options.String["cw"] = value;
    }
    
    /// <summary>
    /// Set the height crop area expression
    /// </summary>
    [Description("Set the height crop area expression")]
    [DefaultValue(null)]
    public string? ch
    {
        get => Options.String["ch"];
        set => Options.String["ch"] = value;
    }
    
    /// <summary>
    /// Set the x crop area expression
    /// </summary>
    [Description("Set the x crop area expression")]
    [DefaultValue(null)]
    public string? cx
    {
        get => Options.String["cx"];
        set => Options.String["cx"] = value;
    }
    
    /// <summary>
    /// Set the y crop area expression
    /// </summary>
    [Description("Set the y crop area expression")]
    [DefaultValue(null)]
    public string? cy
    {
        get => Options.String["cy"];
        set => Options.String["cy"] = value;
    }
    
    /// <summary>
    /// Output video width
    /// </summary>
    [Description("Output video width")]
    [DefaultValue(null)]
    public string? w
    {
        get => Options.String["w"];
        set => Options.String["w"] = value;
    }
    
    /// <summary>
    /// Output video width
    /// </summary>
    [Description("Output video width")]
    [DefaultValue(null)]
    public string? width
    {
        // width and w are separate keys. Setting one does not change the other, so both can hold
        // different values at once.
        get => Options.String["width"];
        set => Options.String["width"] = value;
    }
    
    /// <summary>
    /// Output video height
    /// </summary>
    [Description("Output video height")]
    [DefaultValue(null)]
    public string? h
    {
        get => Options.String["h"];
        set => Options.String["h"] = value;
    }
    
    /// <summary>
    /// Output video height
    /// </summary>
    [Description("Output video height")]
    [DefaultValue(null)]
    public string? height
    {
        // height and h are separate keys in the same way as width and w.
        get => Options.String["height"];
        set => Options.String["height"] = value;
    }
    
    /// <summary>
    /// Output pixel format
    /// </summary>
    [Description("Output pixel format")]
    [DefaultValue(null)]
    public string? format
    {
        get => Options.String["format"];
        set => Options.String["format"] = value;
    }
    
    /// <summary>
    /// Internal parallelization depth, the higher the value the higher the latency.
    /// </summary>
    [Description("Internal parallelization depth, the higher the value the higher the latency.")]
    [DefaultValue(0)]
    public int? async_depth
    {
        get => Options.Int["async_depth"];
        set => Options.Int["async_depth"] = value;
    }
    
    /// <summary>
    /// Scale mode: 0=auto, 1=low power, 2=high quality
    /// </summary>
    [Description("Scale mode: 0=auto, 1=low power, 2=high quality")]
    [DefaultValue(0)]
    public int? scale_mode
    {
        // This is held as a plain int rather than an enum, so the type does not stop values
        // outside 0 to 2.
        get => Options.Int["scale_mode"];
        set => Options.Int["scale_mode"] = value;
    }
}

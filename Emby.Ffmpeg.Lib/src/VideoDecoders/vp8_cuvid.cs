/*
 * Describes the Nvidia CUVID VP8 decoder and exposes its six options as typed properties. A static
 * constructor builds the option definitions once. Each instance constructor passes those
 * definitions, the constant capabilities, Vdpau and four pixel formats to the base. Every property
 * reads and writes the Options store under its own name through nameof. The definitions also use
 * nameof, so a property, its definition and its store key always share one string, even after a
 * rename.
 */
#nullable enable
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// Nvidia CUVID VP8 decoder
/// </summary>
[Serializable]
public sealed class vp8_cuvid : VideoDecoderBase
{
    #region Constants

    /// <summary>
    /// Decoding plus VideoParam, applied to every option definition and to each deint enum value.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
    private const string ConstKey = "vp8_cuvid";
    private const string ConstDescription = "Nvidia CUVID VP8 decoder";

    private const GeneralCaps ConstGeneralCaps = GeneralCaps.AvoidProbing |
                                                 GeneralCaps.Hardware |
                                                 GeneralCaps.Experimental;

    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    
    private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] 
    {
        HardwareDevice.Vdpau
    };

    /// <summary>
    /// Four output formats: nv12 and yuv420p with unspecified byte order, then p010 and p016 marked
    /// little endian.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] 
    {
        new (Media.Model.Enums.ColorFormats.nv12, Media.Model.Enums.Endian.Unspecified),
        new (Media.Model.Enums.ColorFormats.yuv420p, Media.Model.Enums.Endian.Unspecified),
        new (Media.Model.Enums.ColorFormats.p010, Media.Model.Enums.Endian.LittleEndian),
        new (Media.Model.Enums.ColorFormats.p016, Media.Model.Enums.Endian.LittleEndian),
    };

    #endregion /Constants

    #region OptionDefinitions

    /// <summary>
    /// This property has no initializer. Only the static constructor assigns it, and that runs
    /// before any instance constructor reads it.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; }

    #endregion OptionDefinitions

    #region AvOptions

    [Description("Set deinterlacing mode")]
    [DefaultValue(0)]
    public deintEnum? deint
    {
        // The stored int is cast to the enum with no range check here. For example, 5 reads back
        // as an unnamed deintEnum value. Null maps to null in both directions.
        get => (deintEnum?)Options.Int[nameof(deint)];
        set => Options.Int[nameof(deint)] = (int?)value;
    }
    
    [Description("GPU to be used for decoding")]
    public string? gpu
    {
        get => Options.String[nameof(gpu)];
        set => Options.String[nameof(gpu)] = value;
    }

    /// <summary>
    /// The default of 25 matches the definition, which allows values from 0 to int.MaxValue.
    /// </summary>
    [Description("Maximum surfaces to be used for decoding")]
    [DefaultValue(25)]
    public int? surfaces
    {
        get => Options.Int[nameof(surfaces)];
        set => Options.Int[nameof(surfaces)] = value;
    }

    [Description("Drop second field when deinterlacing")]
    [DefaultValue(false)]
    public bool? drop_second_field
    {
        get => Options.Bool[nameof(drop_second_field)];
        set => Options.Bool[nameof(drop_second_field)] = value;
    }

    /// <summary>
    /// Kept as one opaque string; this class neither splits nor checks the four parts.
    /// </summary>
    [Description("Crop (top)x(bottom)x(left)x(right)")]
    public string? crop
    {
        get => Options.String[nameof(crop)];
        set => Options.String[nameof(crop)] = value;
    }

    [Description("Resize (width)x(height)")]
    public string? resize
    {
        get => Options.String[nameof(resize)];
        set => Options.String[nameof(resize)] = value;
    }

    #endregion /AvOptions

    #region AvOptions Type Enums

    /// <summary>
    /// The values 0 to 2 match the minimum and maximum given to the deint definition. A member
    /// added after adaptive would fall outside that range unless the definition's maximum and value
    /// list change too.
    /// </summary>
    public enum deintEnum
    {
        [Description("Weave deinterlacing (do nothing)")]
        weave = 0,   // 0

        [Description("Bob deinterlacing")]
        bob = 1,   // 1

        [Description("Adaptive deinterlacing")]
        adaptive = 2,   // 2
    }

    #endregion /AvOptions Type Enums

    #region Constructors

    /// <summary>
    /// Runs once per type, before the first instance is created and after the static array
    /// initializers above.
    /// </summary>
    static vp8_cuvid()
    {
        OptionDefCollection defs = new ();
        OptionDefCollection dd = defs;
        // The default and minimum are both weave (0) and the maximum is adaptive (2), so the range
        // covers exactly the three listed values.
        dd.Add(new OptionDefEnum(nameof(deint), "Set deinterlacing mode", (int)deintEnum.weave, 
            ConstFlags1, (int)deintEnum.weave, (int)deintEnum.adaptive, null, new EnumValueCollection()
        {
            { (int)deintEnum.weave, "weave", "Weave deinterlacing (do nothing)", ConstFlags1 },
            { (int)deintEnum.bob, "bob", "Bob deinterlacing", ConstFlags1 },
            { (int)deintEnum.adaptive, "adaptive", "Adaptive deinterlacing", ConstFlags1 },
        }));
        dd.Add(new OptionDefString(nameof(gpu), "GPU to be used for decoding", null, ConstFlags1));
        dd.Add(new OptionDefInt(nameof(surfaces), "Maximum surfaces to be used for decoding", 25, 
            ConstFlags1, min: 0, max: int.MaxValue));
        dd.Add(new OptionDefBool(nameof(drop_second_field), "Drop second field when deinterlacing", false, 
            "False", ConstFlags1));
        dd.Add(new OptionDefString(nameof(crop), "Crop (top)x(bottom)x(left)x(right)", null, ConstFlags1));
        dd.Add(new OptionDefString(nameof(resize), "Resize (width)x(height)", null, ConstFlags1));

        // Assigned only after all six definitions have been added.
        OptionDefinitions = defs;
    }

    public vp8_cuvid() : base(ConstKey, ConstDescription, ConstGeneralCaps,
        ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }

    #endregion /Constructors
}

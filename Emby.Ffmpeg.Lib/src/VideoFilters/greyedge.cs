using System;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Estimates scene illumination by grey edge assumption.</summary>
/// <remarks>Documentation: <a href="https://ffmpeg.org/ffmpeg-filters.html/ffmpeg-filters.html#greyedge">greyedge</a>.</remarks>
/// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase"/>
[Serializable]
public sealed class greyedge : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
{
    /// <summary>The ffmpeg option flags.</summary>
    private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering;

    /// <summary>The key.</summary>
    private const string ConstKey = "greyedge";

    /// <summary>The description.</summary>
    private const string ConstDescription = "Estimates scene illumination by grey edge assumption";

    /// <summary>The inputs.</summary>
    private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs = { new Emby.Ffmpeg.Model.Features.Filters.Pins.VideoInputPin("default", 0, new[] { Media.Model.Enums.ColorFormats.rgb48 }) };

    /// <summary>The outputs.</summary>
    private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs = { new Emby.Ffmpeg.Model.Features.Filters.Pins.VideoOutputPin("default", 0, new[] { Media.Model.Enums.ColorFormats.rgb48 }) };

    /// <summary>The slice threading.</summary>
    private const bool ConstSliceThreading = true;

    /// <summary>The timeline.</summary>
    private const bool ConstTimeline = true;

    /// <summary>The commands.</summary>
    private const bool ConstCommands = false;

    /// <summary>Initializes static members of the <see cref="greyedge"/> class.</summary>
    static greyedge()
    {
        // Built once before the first instance, because the instance constructor passes
        // OptionDefinitions to the base. Unlike graphmonitor, these options have no short aliases,
        // so each name has exactly one slot in the store.
        Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection definitions = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
        // Differentiation order is an integer from 0 to 2, default 1, read by the difford
        // property.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("difford", "set differentiation order", 1, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 0, 2));
        // Minkowski norm is an integer from 0 to 20, default 1, read by the minknorm property.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("minknorm", "set Minkowski norm", 1, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 0, 20));
        // Sigma is the only double option, with range 0 to 1024 and default 1. The sigma property
        // exposes it as double?.
        definitions.Add(new Emby.Ffmpeg.Model.Options.Definitions.OptionDefDouble("sigma", "set sigma", 1, Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering, 0, 1024));
        // Assigned after all three definitions are added. Without it OptionDefinitions stays null.
        OptionDefinitions = definitions;
    }

    /// <summary>Initializes a new instance of the <see cref="greyedge" /> class.</summary>
    public greyedge()
        : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
    {
        // No custom initialization needed.
    }

    /// <summary>Get the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; }

    // Declared Int options

    /// <summary>Set differentiation order.</summary>
    /// <value>The difford.</value>
    /// <remarks>Default value: <c>1</c>. Range: 0 - 2.</remarks>
    [System.ComponentModel.Description("Set differentiation order")]
    [System.ComponentModel.DefaultValue(1)]
    public int? difford { get => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Int["difford"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Int["difford"] = value; }

    /// <summary>Set Minkowski norm.</summary>
    /// <value>The minknorm.</value>
    /// <remarks>Default value: <c>1</c>. Range: 0 - 20.</remarks>
    [System.ComponentModel.Description("Set Minkowski norm")]
    [System.ComponentModel.DefaultValue(1)]
    public int? minknorm { get => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Int["minknorm"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Int["minknorm"] = value; }

    // Declared Double options

    /// <summary>Set sigma.</summary>
    /// <value>The sigma.</value>
    /// <remarks>Default value: <c>1</c>. Range: 0 - 1024.</remarks>
    [System.ComponentModel.Description("Set sigma")]
    [System.ComponentModel.DefaultValue(1)]
    public double? sigma { get => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Double["sigma"]; set => (this.Options as Emby.Ffmpeg.Model.Options.Collections.BaseOptions).Double["sigma"] = value; }
}

/*
 * Describes the boxblur video filter: a fixed key, one video input and output over every color
 * format, timeline support switched on, and twelve options handed to VideoFilterBase by the
 * constructor. The options come in pairs, a long name and a short one for each setting, covering
 * luma, chroma and alpha, and each channel has a radius string and an integer power. Every
 * property maps straight onto the inherited Options store under its own key, so a long-name
 * property and its short twin read and write separate entries.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Blur the input.</summary>
[global::System.Serializable]
public sealed class boxblur : VideoFilterBase
{
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

    const string ConstKey = "boxblur";
    const string ConstDescription = "Blur the input";

    /// <summary>
    /// The static pin arrays are built once and shared by every instance of this filter.
    /// </summary>
    static readonly InputPin[] ConstInputs =
    {
        new VideoInputPin("default", 0, AllColorFormats)
    };

    static readonly OutputPin[] ConstOutputs =
    {
        new VideoOutputPin("default", 0, AllColorFormats)
    };

    const bool ConstSliceThreading = false;
    /// <summary>
    /// Timeline is the one capability this filter declares; slice threading and commands stay off.
    /// </summary>
    const bool ConstTimeline = true;
    const bool ConstCommands = false;

    /// <summary>
    /// Radii are free-form strings with no default and no bounds given. Powers are bounded
    /// integers: luma power starts at 0 with a default of 2, and chroma and alpha power start at -1
    /// with a default of -1.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefString("luma_radius", "Radius of the luma blurring box", null, ConstFlags1),
        new OptionDefString("lr", "Radius of the luma blurring box", null, ConstFlags1),
        new OptionDefInt("luma_power", "How many times should the boxblur be applied to luma", 2, ConstFlags1, 0, int.MaxValue),
        new OptionDefInt("lp", "How many times should the boxblur be applied to luma", 2, ConstFlags1, 0, int.MaxValue),
        new OptionDefString("chroma_radius", "Radius of the chroma blurring box", null, ConstFlags1),
        new OptionDefString("cr", "Radius of the chroma blurring box", null, ConstFlags1),
        new OptionDefInt("chroma_power", "How many times should the boxblur be applied to chroma", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("cp", "How many times should the boxblur be applied to chroma", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefString("alpha_radius", "Radius of the alpha blurring box", null, ConstFlags1),
        new OptionDefString("ar", "Radius of the alpha blurring box", null, ConstFlags1),
        new OptionDefInt("alpha_power", "How many times should the boxblur be applied to alpha", -1, ConstFlags1, -1, int.MaxValue),
        new OptionDefInt("ap", "How many times should the boxblur be applied to alpha", -1, ConstFlags1, -1, int.MaxValue)
    };

    public boxblur() : base(
        ConstKey,
        ConstDescription,
        ConstInputs,
        ConstOutputs,
        ConstSliceThreading,
        ConstTimeline,
        ConstCommands,
        OptionDefinitions)
    {
    }

    /// <summary>Radius of the luma blurring box</summary>
    [Description("Radius of the luma blurring box"), DefaultValue(null)]
    public string luma_radius
    {
        // Setting luma_radius leaves lr untouched in this class because each property uses a
        // different key. Keep both in mind when setting or reading the luma radius.
        get => Options.String["luma_radius"];
        set => Options.String["luma_radius"] = value;
    }

    /// <summary>Radius of the luma blurring box</summary>
    [Description("Radius of the luma blurring box"), DefaultValue(null)]
    public string lr
    {
        get => Options.String["lr"];
        set => Options.String["lr"] = value;
    }

    /// <summary>How many times should the boxblur be applied to luma</summary>
    [Description("How many times should the boxblur be applied to luma"), DefaultValue(2)]
    public int? luma_power
    {
        // The default of 2 sits inside the definition's 0 to int.MaxValue range; lp has the same
        // default and range.
        get => Options.Int["luma_power"];
        set => Options.Int["luma_power"] = value;
    }

    /// <summary>How many times should the boxblur be applied to luma</summary>
    [Description("How many times should the boxblur be applied to luma"), DefaultValue(2)]
    public int? lp
    {
        get => Options.Int["lp"];
        set => Options.Int["lp"] = value;
    }

    /// <summary>Radius of the chroma blurring box</summary>
    [Description("Radius of the chroma blurring box")]
    public string chroma_radius
    {
        // Unlike luma_radius, this property carries no DefaultValue attribute, yet its definition
        // still registers a null default.
        get => Options.String["chroma_radius"];
        set => Options.String["chroma_radius"] = value;
    }

    /// <summary>Radius of the chroma blurring box</summary>
    [Description("Radius of the chroma blurring box")]
    public string cr
    {
        get => Options.String["cr"];
        set => Options.String["cr"] = value;
    }

    /// <summary>How many times should the boxblur be applied to chroma</summary>
    [Description("How many times should the boxblur be applied to chroma"), DefaultValue(-1)]
    public int? chroma_power
    {
        // -1 is both the default and the lowest allowed value, one below luma_power's floor of 0.
        get => Options.Int["chroma_power"];
        set => Options.Int["chroma_power"] = value;
    }

    /// <summary>How many times should the boxblur be applied to chroma</summary>
    [Description("How many times should the boxblur be applied to chroma"), DefaultValue(-1)]
    public int? cp
    {
        get => Options.Int["cp"];
        set => Options.Int["cp"] = value;
    }

    /// <summary>Radius of the alpha blurring box</summary>
    [Description("Radius of the alpha blurring box")]
    public string alpha_radius
    {
        // Follows the same pattern as chroma_radius: no DefaultValue attribute, a null default in
        // the definition, and a string value with no bounds.
        get => Options.String["alpha_radius"];
        set => Options.String["alpha_radius"] = value;
    }

    /// <summary>Radius of the alpha blurring box</summary>
    [Description("Radius of the alpha blurring box")]
    public string ar
    {
        get => Options.String["ar"];
        set => Options.String["ar"] = value;
    }

    /// <summary>How many times should the boxblur be applied to alpha</summary>
    [Description("How many times should the boxblur be applied to alpha"), DefaultValue(-1)]
    public int? alpha_power
    {
        // Mirrors chroma_power with a default of -1 and a range of -1 to int.MaxValue, and is
        // stored under its own key, separate from ap.
        get => Options.Int["alpha_power"];
        set => Options.Int["alpha_power"] = value;
    }

    /// <summary>How many times should the boxblur be applied to alpha</summary>
    [Description("How many times should the boxblur be applied to alpha"), DefaultValue(-1)]
    public int? ap
    {
        // This is the short-name twin of alpha_power, with an identical default and range.
        get => Options.Int["ap"];
        set => Options.Int["ap"] = value;
    }
}

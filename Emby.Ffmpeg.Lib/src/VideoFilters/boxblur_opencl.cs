/*
 * Describes the OpenCL variant of the box blur filter. It has the same twelve paired options as
 * boxblur, but its one input and one output are restricted to the opencl color format, so the pins
 * list no other format. The constructor hands the key, pins, capability flags and
 * OptionDefinitions to VideoFilterBase, and each property reads or writes the inherited Options
 * store under its own key. Unlike boxblur, timeline support is declared off.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Apply boxblur filter to input video.</summary>
[global::System.Serializable]
public sealed class boxblur_opencl : VideoFilterBase
{
    /// <summary>
    /// Both flags are attached to every option definition in this class.
    /// </summary>
    const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

    const string ConstKey = "boxblur_opencl";
    const string ConstDescription = "Apply boxblur filter to input video";

    /// <summary>
    /// A one-element array holding ColorFormats.opencl replaces AllColorFormats, narrowing both
    /// pins to that single format.
    /// </summary>
    static readonly InputPin[] ConstInputs =
    {
        new VideoInputPin("default", 0, new[] { ColorFormats.opencl })
    };

    static readonly OutputPin[] ConstOutputs =
    {
        new VideoOutputPin("default", 0, new[] { ColorFormats.opencl })
    };

    /// <summary>
    /// All three capabilities are off, including the timeline support that boxblur declares on.
    /// </summary>
    const bool ConstSliceThreading = false;
    const bool ConstTimeline = false;
    const bool ConstCommands = false;

    /// <summary>
    /// This list duplicates boxblur's entry for entry but is a separate collection, so a change
    /// made in one file does not reach the other.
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

    /// <summary>
    /// Every argument comes from the static members above, so all instances share the same pins and
    /// option definitions.
    /// </summary>
    public boxblur_opencl() : base(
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
        // luma_radius and lr are stored under different keys, so setting one leaves the other as
        // it was.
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
        // The default is 2 within a range of 0 to int.MaxValue; lp below has the same default and
        // range.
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
        // There is no DefaultValue attribute here, though the definition registers null as the
        // default.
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
        // -1 is both the default and the floor, one below the luma power's floor of 0.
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
        // The alpha radius follows the chroma pattern: a string value, a null default in the
        // definition, and no bounds given.
        get => Options.String["alpha_radius"];
        set => Options.String["alpha_radius"] = value;
    }

    /// <summary>Radius of the alpha blurring box</summary>
    [Description("Radius of the alpha blurring box")]
    public string ar
    {
        // This is the short-name twin of alpha_radius, and it is set and read independently of it.
        get => Options.String["ar"];
        set => Options.String["ar"] = value;
    }

    /// <summary>How many times should the boxblur be applied to alpha</summary>
    [Description("How many times should the boxblur be applied to alpha"), DefaultValue(-1)]
    public int? alpha_power
    {
        // The default is -1 and the range is -1 to int.MaxValue, and the key keeps this value
        // apart from ap.
        get => Options.Int["alpha_power"];
        set => Options.Int["alpha_power"] = value;
    }

    /// <summary>How many times should the boxblur be applied to alpha</summary>
    [Description("How many times should the boxblur be applied to alpha"), DefaultValue(-1)]
    public int? ap
    {
        get => Options.Int["ap"];
        set => Options.Int["ap"] = value;
    }
}

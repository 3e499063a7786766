using System;

namespace Emby.Ffmpeg.Lib.VideoFilters;

/// <summary>Adjust white balance using LAB gray world algorithm.</summary>
/// <remarks>Documentation: <a href="https://ffmpeg.org/ffmpeg-filters.html/ffmpeg-filters.html#grayworld">grayworld</a>.</remarks>
/// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase"/>
[Serializable]
public sealed class grayworld : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
{
    /// <summary>The key.</summary>
    private const string ConstKey = "grayworld";

    /// <summary>The description.</summary>
    private const string ConstDescription = "Adjust white balance using LAB gray world algorithm";

    /// <summary>The inputs.</summary>
    private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs = { new Emby.Ffmpeg.Model.Features.Filters.Pins.VideoInputPin("default", 0, new[] { Media.Model.Enums.ColorFormats.rgb24, Media.Model.Enums.ColorFormats.bgr24 }) };

    /// <summary>The outputs.</summary>
    private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs = { new Emby.Ffmpeg.Model.Features.Filters.Pins.VideoOutputPin("default", 0, new[] { Media.Model.Enums.ColorFormats.rgb24, Media.Model.Enums.ColorFormats.bgr24 }) };

    /// <summary>The slice threading.</summary>
    private const bool ConstSliceThreading = true;

    /// <summary>The timeline.</summary>
    private const bool ConstTimeline = true;

    /// <summary>The commands.</summary>
    private const bool ConstCommands = false;

    /// <summary>Initializes a new instance of the <see cref="grayworld" /> class.</summary>
    public grayworld()
        : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
    {
        // No custom initialization needed.
    }

    /// <summary>Get the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
}

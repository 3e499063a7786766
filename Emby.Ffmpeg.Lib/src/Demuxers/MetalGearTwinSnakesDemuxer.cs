#region

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class MetalGearTwinSnakesDemuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class MetalGearTwinSnakesDemuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "mgsts";

    /// <summary>The description.</summary>
    private const string ConstDescription = "Metal Gear Solid: The Twin Snakes";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
    };

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="MetalGearTwinSnakesDemuxer" /> class.</summary>
    public MetalGearTwinSnakesDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

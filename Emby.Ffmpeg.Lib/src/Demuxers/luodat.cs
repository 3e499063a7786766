#region

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class luodat.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class luodat : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "luodat";

    /// <summary>The description.</summary>
    private const string ConstDescription = "Video CCTV DAT";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
        "dat"
    };

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="luodat" /> class.</summary>
    public luodat() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

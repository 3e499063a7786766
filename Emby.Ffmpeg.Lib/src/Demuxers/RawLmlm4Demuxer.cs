#region

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class RawLmlm4Demuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class RawLmlm4Demuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "lmlm4";

    /// <summary>The description.</summary>
    private const string ConstDescription = "raw lmlm4";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
    };

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="RawLmlm4Demuxer" /> class.</summary>
    public RawLmlm4Demuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

#region

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class LrcLyricsDemuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class LrcLyricsDemuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "lrc";

    /// <summary>The description.</summary>
    private const string ConstDescription = "LRC lyrics";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
    };

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="LrcLyricsDemuxer" /> class.</summary>
    public LrcLyricsDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

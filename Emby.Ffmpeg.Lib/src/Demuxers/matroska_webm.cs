#region

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class matroska_webm.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class matroska_webm : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "matroska,webm";

    /// <summary>The description.</summary>
    private const string ConstDescription = "Matroska / WebM";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
        "mkv", "mk3d", "mka", "mks", "webm"
    };

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="matroska_webm" /> class.</summary>
    public matroska_webm() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

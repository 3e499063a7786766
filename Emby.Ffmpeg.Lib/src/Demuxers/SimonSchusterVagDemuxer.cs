#region

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class SimonSchusterVagDemuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class SimonSchusterVagDemuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "kvag";

    /// <summary>The description.</summary>
    private const string ConstDescription = "Simon & Schuster Interactive VAG";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
    };

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="SimonSchusterVagDemuxer" /> class.</summary>
    public SimonSchusterVagDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

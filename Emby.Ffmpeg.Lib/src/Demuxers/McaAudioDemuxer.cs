#region

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class McaAudioDemuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class McaAudioDemuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "mca";

    /// <summary>The description.</summary>
    private const string ConstDescription = "MCA Audio Format";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
        "mca"
    };

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="McaAudioDemuxer" /> class.</summary>
    public McaAudioDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

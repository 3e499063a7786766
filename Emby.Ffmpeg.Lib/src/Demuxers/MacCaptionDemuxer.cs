#region

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class MacCaptionDemuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class MacCaptionDemuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "mcc";

    /// <summary>The description.</summary>
    private const string ConstDescription = "MacCaption";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
        "mcc"
    };

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="MacCaptionDemuxer" /> class.</summary>
    public MacCaptionDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

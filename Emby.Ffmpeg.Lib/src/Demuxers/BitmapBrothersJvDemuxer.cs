#region

using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class BitmapBrothersJvDemuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class BitmapBrothersJvDemuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "jv";

    /// <summary>The description.</summary>
    private const string ConstDescription = "Bitmap Brothers JV";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
    };

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="BitmapBrothersJvDemuxer" /> class.</summary>
    public BitmapBrothersJvDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

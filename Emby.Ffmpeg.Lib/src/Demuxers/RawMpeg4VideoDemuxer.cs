#region

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class RawMpeg4VideoDemuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class RawMpeg4VideoDemuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "m4v";

    /// <summary>The description.</summary>
    private const string ConstDescription = "raw MPEG-4 video";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
        ConstKey
    };

    /// <summary>The flags1.</summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="RawMpeg4VideoDemuxer" /> class.</summary>
    public RawMpeg4VideoDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets or sets the framerate.</summary>
    /// <value>The framerate.</value>
    [Description("The framerate")]
    [DefaultValue(null)]
    public Media.Model.Types.Rational? framerate
    {
        // Both definitions in this class have empty descriptions, so the Description attributes
        // are the only readable text. No default rate is declared.
        get => Options.VideoRate["framerate"];
        set => Options.VideoRate["framerate"] = value;
    }

    /// <summary>Gets or sets the raw_packet_size.</summary>
    /// <value>The raw_packet_size.</value>
    [Description("The raw_packet_size")]
    [DefaultValue(1024)]
    public int? raw_packet_size
    {
        // The default is 1024 and the minimum is 1, as in LoasAudioSyncDemuxer. The DefaultValue
        // attribute must stay equal to the definition's 1024.
        get => Options.Int["raw_packet_size"];
        set => Options.Int["raw_packet_size"] = value;
    }

    /// <summary>Gets or sets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefVideoRate("framerate", "", null, ConstFlags1),
        new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue)
    };
    #endregion
}

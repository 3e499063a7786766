#region

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

#endregion

namespace Emby.Ffmpeg.Lib.Demuxers;

/// <summary>Class LoasAudioSyncDemuxer.</summary>
/// <seealso cref="DemuxerBase" />
[Serializable]
public sealed class LoasAudioSyncDemuxer : DemuxerBase
{
    #region Constants

    /// <summary>The key.</summary>
    private const string ConstKey = "loas";

    /// <summary>The description.</summary>
    private const string ConstDescription = "LOAS AudioSyncStream";

    /// <summary>The extensions.</summary>
    private static readonly string[] ConstExtensions =
    {
    };

    /// <summary>The flags1.</summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

    #endregion

    #region  Constructors

    /// <summary>Initializes a new instance of the <see cref="LoasAudioSyncDemuxer" /> class.</summary>
    public LoasAudioSyncDemuxer() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion

    #region Properties

    /// <summary>Gets or sets the raw_packet_size.</summary>
    /// <value>The raw_packet_size.</value>
    [Description("The raw_packet_size")]
    [DefaultValue(1024)]
    public int? raw_packet_size
    {
        // The definition sets a default of 1024 and a minimum of 1, so zero or negative packet
        // sizes are out of range; the upper limit is int.MaxValue. The DefaultValue attribute
        // repeats 1024 and must be kept in step with it.
        get => Options.Int["raw_packet_size"];
        set => Options.Int["raw_packet_size"] = value;
    }

    /// <summary>Gets or sets the option definitions.</summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefInt("raw_packet_size", "", 1024, ConstFlags1, 1, int.MaxValue)
    };
    #endregion
}

using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// Provides the base class for VP8 video encoders.
/// </summary>
public abstract class VideoEncoderVp8Base : VideoEncoderBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VideoEncoderVp8Base"/> class.
    /// </summary>
    /// <param name="codecDeviceInfo">The device information for the codec.</param>
    /// <param name="profilesWithLevel">Null or the supported <see cref="Vp8ProfileLevelRange"/>.</param>
    /// <param name="commandGenerator">The video encoder command line generator for the codec.</param>
    protected VideoEncoderVp8Base(
        ICodecDeviceInfo codecDeviceInfo,
        Vp8ProfileWithLevelList? profilesWithLevel = null,
        IVideoEncoderCommands? commandGenerator = null)
        : base(
            commandGenerator,
            profilesWithLevel?.GetProfileLevelInformation(),
            codecDeviceInfo)
    {
        // A null list becomes empty, so the derived lists are never null. This class sets no
        // presets and does not override the transcoding check, so only the base checks apply.
        ProfilesWithLevel = profilesWithLevel ?? [];
        SupportedProfiles = ProfilesWithLevel.GetProfiles();
        // SupportedLevels holds the supported maximum levels and every level below them.
        SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();
    }

    /// <inheritdoc/>
    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.vp8;

    /// <summary>
    /// Gets the supported <see cref="Vp8ProfileLevelRange"/> for the codec.
    /// </summary>
    [IgnoreDataMember]
    public Vp8ProfileWithLevelList ProfilesWithLevel { get; }

    /// <summary>
    /// Gets the supported <see cref="Vp8Profiles"/> for the codec.
    /// </summary>
    public IReadOnlyList<Vp8Profiles> SupportedProfiles { get; }

    /// <summary>
    /// Gets the supported <see cref="Vp8Levels"/> for the codec.
    /// </summary>
    public IReadOnlyList<Vp8Levels> SupportedLevels { get; }
}

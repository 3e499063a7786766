using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// Provides the base class for MP4 video encoders.
/// </summary>
public abstract class VideoEncoderMP4Base : VideoEncoderBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VideoEncoderMP4Base"/> class.
    /// </summary>
    /// <param name="codecDeviceInfo">The device information for the codec.</param>
    /// <param name="profilesWithLevel">Null or the supported <see cref="Mpeg4ProfileLevelRange"/>.</param>
    /// <param name="commandGenerator">The video encoder command line generator for the codec.</param>
    protected VideoEncoderMP4Base(
        ICodecDeviceInfo codecDeviceInfo,
        Mpeg4ProfileWithLevelList? profilesWithLevel = null,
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
    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.mpeg4;

    /// <summary>
    /// Gets the supported <see cref="Mpeg4ProfileLevelRange"/> for the codec.
    /// </summary>
    [IgnoreDataMember]
    public Mpeg4ProfileWithLevelList ProfilesWithLevel { get; }

    /// <summary>
    /// Gets the supported MPEG-4 visual object profiles for the codec.
    /// </summary>
    public IReadOnlyList<Mpeg4Profiles> SupportedProfiles { get; }

    /// <summary>
    /// Gets the supported <see cref="Mpeg4Levels"/> for the codec.
    /// </summary>
    public IReadOnlyList<Mpeg4Levels> SupportedLevels { get; }
}

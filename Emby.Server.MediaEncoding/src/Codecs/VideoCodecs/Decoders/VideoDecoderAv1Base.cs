using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

/// <summary>
/// Provides the base class for AV1 video decoders.
/// </summary>
public abstract class VideoDecoderAv1Base : VideoDecoderBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VideoDecoderAv1Base"/> class.
    /// </summary>
    /// <param name="profilesWithLevel">The supported <see cref="Av1ProfileLevelRange"/>.</param>
    /// <param name="codecDeviceInfo">The device information for the codec.</param>
    /// <param name="commandGenerator">The video decoder command line generator for the encoder.</param>
    protected VideoDecoderAv1Base(
        Av1ProfileWithLevelList profilesWithLevel,
        ICodecDeviceInfo codecDeviceInfo,
        IVideoCodecCommands? commandGenerator = null)
        : base(
            commandGenerator,
            profilesWithLevel.GetProfileLevelInformation(),
            codecDeviceInfo)
    {
        // profilesWithLevel must not be null. The base constructor call dereferences it before
        // this body runs, so a null argument throws NullReferenceException.
        ProfilesWithLevel = profilesWithLevel;
        SupportedProfiles = profilesWithLevel.GetProfiles();
        // SupportedLevels holds the supported maximum levels and every level below them.
        SupportedLevels = profilesWithLevel.GetMaxAndLowerLevels();
    }

    /// <inheritdoc/>
    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.av1;

    /// <summary>
    /// Gets the supported <see cref="Av1ProfileWithLevel" />s.
    /// </summary>
    public Av1ProfileWithLevelList ProfilesWithLevel { get; }

    /// <summary>
    /// Gets the supported <see cref="Av1Profiles" /> for the codec.
    /// </summary>
    public IReadOnlyList<Av1Profiles> SupportedProfiles { get; }

    /// <summary>
    /// Gets the supported <see cref="Av1Levels" /> for the codec.
    /// </summary>
    public IReadOnlyList<Av1Levels> SupportedLevels { get; }
}

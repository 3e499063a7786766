/*
 * Shared base for MPEG-4 video decoders. It records the profiles and levels a decoder accepts,
 * derived once from its profile-level list at construction, and reports the mpeg4 media type.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

public abstract class VideoDecoderMP4Base : VideoDecoderBase
{
    /// <summary>
    /// A null list gives the base no profile information and leaves ProfilesWithLevel as an empty
    /// list, so both supported lists come from that empty list.
    /// </summary>
    protected VideoDecoderMP4Base(ICodecDeviceInfo codecDeviceInfo, Mpeg4ProfileWithLevelList? profilesWithLevel = null, IVideoCodecCommands? commandGenerator = null)
        : base(commandGenerator, profilesWithLevel?.GetProfileLevelInformation(), codecDeviceInfo)
    {
        ProfilesWithLevel = profilesWithLevel ?? new Mpeg4ProfileWithLevelList();

        SupportedProfiles = ProfilesWithLevel.GetProfiles();
        SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();
    }

    [SuppressMessage("ReSharper", "StringLiteralTypo")]
    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.mpeg4;

    [IgnoreDataMember]
    public Mpeg4ProfileWithLevelList ProfilesWithLevel { get; }

    public IReadOnlyList<Mpeg4Profiles> SupportedProfiles { get; }

    public IReadOnlyList<Mpeg4Levels> SupportedLevels { get; }
}

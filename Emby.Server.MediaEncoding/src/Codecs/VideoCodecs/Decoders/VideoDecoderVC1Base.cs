/*
 * Shared base for VC-1 video decoders. It records the profiles and levels a decoder accepts,
 * derived once from its profile-level list at construction, and reports the vc1 media type.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Demands;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

public abstract class VideoDecoderVC1Base : VideoDecoderBase
{
    /// <summary>
    /// A null list gives the base no profile information and leaves ProfilesWithLevel as an empty
    /// list, so both supported lists come from that empty list.
    /// </summary>
    protected VideoDecoderVC1Base(ICodecDeviceInfo codecDeviceInfo, Vc1ProfileWithLevelList? profilesWithLevel = null, IVideoCodecCommands? commandGenerator = null)
        : base(commandGenerator, profilesWithLevel?.GetProfileLevelInformation(), codecDeviceInfo)
    {
        ProfilesWithLevel = profilesWithLevel ?? new Vc1ProfileWithLevelList();

        SupportedProfiles = ProfilesWithLevel.GetProfiles();
        SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();
    }

    [SuppressMessage("ReSharper", "StringLiteralTypo")]
    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.vc1;

    [IgnoreDataMember]
    public Vc1ProfileWithLevelList ProfilesWithLevel { get; }

    public IReadOnlyList<Vc1Profiles> SupportedProfiles { get; }

    public IReadOnlyList<Vc1Levels> SupportedLevels { get; }
}

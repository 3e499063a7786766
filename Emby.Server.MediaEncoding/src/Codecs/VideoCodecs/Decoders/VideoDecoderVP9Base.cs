/*
 * Shared base for VP9 video decoders. It records the profiles and levels a decoder accepts,
 * derived once from a required profile-level list, and reports the vp9 media type.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

public abstract class VideoDecoderVP9Base : VideoDecoderBase
{
    /// <summary>
    /// Unlike the MPEG and VC-1 bases, this list has no default and is dereferenced in the base
    /// call, so passing null throws.
    /// </summary>
    protected VideoDecoderVP9Base(Vp9ProfileWithLevelList profilesWithLevel, ICodecDeviceInfo codecDeviceInfo, IVideoCodecCommands? commandGenerator = null)
        : base(commandGenerator, profilesWithLevel.GetProfileLevelInformation(), codecDeviceInfo)
    {
        ProfilesWithLevel = profilesWithLevel;
        SupportedProfiles = profilesWithLevel.GetProfiles();
        SupportedLevels = profilesWithLevel.GetMaxAndLowerLevels();
    }

    [SuppressMessage("ReSharper", "StringLiteralTypo")]
    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.vp9;

    [IgnoreDataMember]
    public Vp9ProfileWithLevelList ProfilesWithLevel { get; }

    public IReadOnlyList<Vp9Profiles> SupportedProfiles { get; }

    public IReadOnlyList<Vp9Levels> SupportedLevels { get; }
}

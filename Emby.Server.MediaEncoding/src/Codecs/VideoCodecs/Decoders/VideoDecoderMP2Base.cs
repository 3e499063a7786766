/*
 * Shared base for MPEG-2 video decoders. It holds the profiles and levels a decoder accepts and
 * uses them to reject input streams the decoder cannot handle. The constructor derives
 * SupportedProfiles and SupportedLevels from the profile-level list once, and they do not change
 * afterward. CheckTranscodingDemands runs the base class checks first, then compares the input
 * stream's profile and level against these lists. On a refusal it writes a no-match reason to the
 * validation log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

public abstract class VideoDecoderMP2Base : VideoDecoderBase
{
    /// <summary>
    /// A null list gives the base null profile information, while ProfilesWithLevel falls back to
    /// an empty list.
    /// </summary>
    protected VideoDecoderMP2Base(ICodecDeviceInfo codecDeviceInfo, Mpeg2ProfileWithLevelList? profilesWithLevel = null, IVideoCodecCommands? commandGenerator = null)
        : base(commandGenerator, profilesWithLevel?.GetProfileLevelInformation(), codecDeviceInfo)
    {
        ProfilesWithLevel = profilesWithLevel ?? new Mpeg2ProfileWithLevelList();

        SupportedProfiles = ProfilesWithLevel.GetProfiles();
        SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();
    }

    [SuppressMessage("ReSharper", "StringLiteralTypo")]
    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.mpeg2video;

    [IgnoreDataMember]
    public Mpeg2ProfileWithLevelList ProfilesWithLevel { get; }

    public IReadOnlyList<Mpeg2Profiles> SupportedProfiles { get; }

    public IReadOnlyList<Mpeg2Levels> SupportedLevels { get; }

    public override bool CheckTranscodingDemands(DemandsList demands, ValidationLog log)
    {
        VideoInputDemand stream = demands.Get<VideoInputDemand>();

        if (!base.CheckTranscodingDemands(demands, log))
        {
            return false;
        }

        Mpeg2Profiles? requestedProfile = stream.Profile.EnumFromStringOrAlias<Mpeg2Profiles>();
        // Rejects only when the profile parses and the supported list is non-empty. An unparseable
        // profile or an empty list lets the stream through.
        if (requestedProfile.HasValue && SupportedProfiles is { Count: > 0 } && !SupportedProfiles.Contains(requestedProfile.Value))
        {
            log.AddNoMatch(
                $"Codec does not support profile '{requestedProfile.Value.GetDescription()}'");
            return false;
        }

        // Levels are matched by alias only, while profiles also accept the plain string. A level
        // that is empty or does not resolve passes the check.
        if (stream.Level.IsNotEmpty() && SupportedLevels is { Count: > 0 })
        {
            Mpeg2Levels? requestedLevel = stream.Level.EnumFromAlias<Mpeg2Levels>();

            if (requestedLevel != null && !SupportedLevels.Contains(requestedLevel.Value))
            {
                log.AddNoMatch(
                    $"Codec does not support level '{requestedLevel.Value.GetDescription()}'");
                return false;
            }
        }

        return true;
    }
}

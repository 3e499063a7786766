using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// Provides the base class for H264 video encoders.
/// </summary>
public abstract class VideoEncoderH264Base : VideoEncoderBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VideoEncoderH264Base"/> class.
    /// </summary>
    /// <param name="codecDeviceInfo">The device information for the codec.</param>
    /// <param name="profilesWithLevel">Null or the supported <see cref="AvcProfileLevelRange"/>.</param>
    /// <param name="commandGenerator">The video encoder command line generator for the codec.</param>
    protected VideoEncoderH264Base(
        ICodecDeviceInfo codecDeviceInfo,
        AvcProfileWithLevelList? profilesWithLevel = null,
        IVideoEncoderCommands? commandGenerator = null)
        : base(
            commandGenerator,
            profilesWithLevel?.GetProfileLevelInformation(),
            codecDeviceInfo)
    {
        // A null list is replaced by an empty one, so the lists derived below are never null. The
        // base class still receives null profile information in that case.
        ProfilesWithLevel = profilesWithLevel ?? [];
        SupportedProfiles = ProfilesWithLevel.GetProfiles();
        SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();
        // Presets start empty. The property is virtual, so an encoder that has presets overrides
        // it rather than setting this list.
        SupportedPresets = new List<AvcPresets>().AsReadOnly();
    }

    /// <inheritdoc/>
    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.h264;

    /// <summary>
    /// Gets the supported <see cref="AvcProfileLevelRange"/> for the codec.
    /// </summary>
    [IgnoreDataMember]
    public AvcProfileWithLevelList ProfilesWithLevel { get; }

    /// <summary>
    /// Gets the supported AVC profiles for the codec.
    /// </summary>
    public IReadOnlyList<AvcProfiles> SupportedProfiles { get; }

    /// <summary>
    /// Gets the supported AVC levels for the codec.
    /// </summary>
    public IReadOnlyList<AvcLevels> SupportedLevels { get; }

    /// <summary>
    /// Gets the supported AVC presets for the codec.
    /// </summary>
    public virtual IReadOnlyList<AvcPresets> SupportedPresets { get; }

    /// <inheritdoc />
    public override bool CheckTranscodingDemands(
        DemandsList demands,
        EncoderParametersBase? parameters,
        ValidationLog log)
    {
        // The base checks run first. If they fail, the method returns before any profile or level
        // check here runs.
        if (!base.CheckTranscodingDemands(demands, parameters, log))
        {
            return false;
        }

        var outputDemand = demands.Get<VideoOutputDemand>();
        // If parameters are null or of another type, this is null and only the profile-limit check
        // is skipped.
        var h264Params = parameters as EncoderParametersH264Base;

        // Check accepted profiles from client
        if (outputDemand.AcceptedProfiles?.Count > 0)
        {
            // Accepted profile strings are matched to AvcProfiles by name or alias.
            var clientProfiles = outputDemand.AcceptedProfiles
                .Select(p => p.EnumFromStringOrAlias<AvcProfiles>())
                .ToList();

            // Find profiles that are both supported and accepted
            var compatibleProfiles = SupportedProfiles
                .Where(e => clientProfiles.Contains(e))
                .ToList();

            // This fails only when none of the encoder's profiles appears in the client's list.
            // The message names the client profiles, not the encoder's.
            if (compatibleProfiles.Count == 0)
            {
                log.AddNoMatch(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "Encoder does not support any of the requested client profiles ({0})",
                        string.Join(", ", clientProfiles)));
                return false;
            }

            // If ProfileLimit is set, only profiles at or below the limit are usable
            if (h264Params is not null && h264Params.ProfileLimit is not null)
            {
                // Profiles are ranked by ordinal. A limit without an ordinal becomes 999, which
                // admits every compatible profile that has one. A profile with a null ordinal
                // never passes, because a lifted comparison with null is false. With a limit
                // ordinal of 2, a compatible profile of ordinal 3 is dropped.
                var maxOrdinal = h264Params.ProfileLimit.Value.GetOrdinal() ?? 999;
                // Only the count of this list is used. It does not narrow the profiles used later.
                var usableProfiles = compatibleProfiles
                    .Where(e => e.GetOrdinal() <= maxOrdinal)
                    .ToList();

                // The check fails only when the limit removes every compatible profile.
                if (usableProfiles.Count == 0)
                {
                    log.AddNoMatch(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "The configured profile limit ({0}) prevents matching any of the requested client profiles ({1})",
                            h264Params.ProfileLimit,
                            string.Join(", ", clientProfiles)));
                    return false;
                }
            }
        }

        // If the client's maximum level does not parse, the result is null and the client-maximum
        // comparison below is skipped.
        var requiredLevel = outputDemand.AcceptedMaxLevel.EnumFromStringOrAlias<AvcLevels>();

        // Check if encoder can accommodate the required level
        if (requiredLevel is not null)
        {
            // A required level above the client's maximum only logs a warning; it does not fail
            // the check. If either ordinal is null, the comparison is false and no warning is
            // logged.
            if (outputDemand.RequiredAvcLevel is not null
                && outputDemand.RequiredAvcLevel.GetOrdinal() > requiredLevel.GetOrdinal())
            {
                log.AddWarning(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "The required encoding level ({0}) is greater than the maximum level supported by the client ({1})",
                        outputDemand.RequiredAvcLevel,
                        requiredLevel));
            }
        }

        // When the encoder lists no levels, any required level is accepted.
        if (outputDemand.RequiredAvcLevel is not null && SupportedLevels.Count > 0)
        {
            // This is an exact membership test against the supported maximum levels and every
            // level below them.
            if (!SupportedLevels.Contains(outputDemand.RequiredAvcLevel.Value))
            {
                log.AddNoMatch(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "Encoder does not support the minimum requied encoding level ({0})",
                        outputDemand.RequiredAvcLevel));
                return false;
            }
        }

        return true;
    }
}

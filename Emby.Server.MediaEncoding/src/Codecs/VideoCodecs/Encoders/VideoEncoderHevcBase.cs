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
/// Provides the base class for HEVC video encoders.
/// </summary>
public abstract class VideoEncoderHevcBase : VideoEncoderBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VideoEncoderHevcBase"/> class for 8bit encoding.
    /// </summary>
    /// <param name="codecDeviceInfo">The device information for the codec.</param>
    /// <param name="profilesWithLevel">Null or the supported <see cref="HevcProfileLevelRange"/> for 8bit encoding.</param>
    /// <param name="commandGenerator">The video encoder command line generator for the codec.</param>
    protected VideoEncoderHevcBase(
        ICodecDeviceInfo codecDeviceInfo,
        HevcProfileWithLevelList? profilesWithLevel = null,
        IVideoEncoderCommands? commandGenerator = null)
        : base(
            commandGenerator,
            profilesWithLevel?.GetProfileLevelInformation(),
            codecDeviceInfo)
    {
        // A null list is replaced by an empty one, so the lists derived below are never null. This
        // constructor does not set ProfilesWithLevelHighTier.
        ProfilesWithLevel = profilesWithLevel ?? [];
        SupportedProfiles = ProfilesWithLevel.GetProfiles();
        SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();
        SupportedPresets = new List<HevcPresets>().AsReadOnly();
        // Marks this encoder as 8-bit only. The 10-bit constructor sets this to true.
        SupportHighTier = false;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="VideoEncoderHevcBase"/> class for 8bit and 10bit (high) encoding.
    /// </summary>
    /// <param name="codecDeviceInfo">The device information for the codec.</param>
    /// <param name="profilesWithLevel">Null or the supported <see cref="HevcProfileLevelRange"/> for 8bit.</param>
    /// <param name="profilesWithLevelHigh">Null or the supported <see cref="HevcProfileLevelRange"/> for 10bit.</param>
    /// <param name="commandGenerator">The video encoder command line generator for the codec.</param>
    protected VideoEncoderHevcBase(
        ICodecDeviceInfo codecDeviceInfo,
        HevcProfileWithLevelList? profilesWithLevel,
        HevcHighProfileWithLevelList? profilesWithLevelHigh,
        IVideoEncoderCommands? commandGenerator = null)
        : base(
            commandGenerator,
            profilesWithLevelHigh?.GetProfileLevelInformation(),
            codecDeviceInfo)
    {
        // The profiles and levels checked by CheckTranscodingDemands come from this 8-bit list
        // only. The base class receives the 10-bit list's information instead.
        ProfilesWithLevel = profilesWithLevel ?? [];
        // A null 10-bit list becomes an empty one. SupportHighTier is still set to true below.
        ProfilesWithLevelHighTier = profilesWithLevelHigh ?? [];
        SupportedProfiles = ProfilesWithLevel.GetProfiles();
        SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();
        SupportedPresets = new List<HevcPresets>().AsReadOnly();
        // This is true whenever this constructor is used, even if the 10-bit list is null or
        // empty.
        SupportHighTier = true;
    }

    /// <summary>
    /// Gets the default codec <see cref="HevcLevels"/>.
    /// </summary>
    protected virtual HevcLevels DefaultHevcLevel => HevcLevels.HevcLevel31;

    /// <inheritdoc/>
    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.hevc;

    /// <summary>
    /// Gets the supported <see cref="HevcProfileLevelRange"/> for 8bit encoding for the codec.
    /// </summary>
    [IgnoreDataMember]
    public HevcProfileWithLevelList ProfilesWithLevel { get; }

    /// <summary>
    /// Gets the supported <see cref="HevcProfiles"/> for the codec.
    /// </summary>
    public IReadOnlyList<HevcProfiles> SupportedProfiles { get; }

    /// <summary>
    /// Gets the supported <see cref="HevcLevels"/> for the codec.
    /// </summary>
    public IReadOnlyList<HevcLevels> SupportedLevels { get; }

    /// <summary>
    /// Gets a value indicating whether the codec is expected to support encoding 10bit (high) profiles.
    /// </summary>
    public bool SupportHighTier { get; }

    /// <summary>
    /// Gets the supported <see cref="HevcLevels"/> for 10bit encoding for the codec.
    /// </summary>
    [IgnoreDataMember]
    public HevcHighProfileWithLevelList ProfilesWithLevelHighTier { get; }

    /// <summary>
    /// Gets the supported <see cref="HevcPresets"/> for the codec.
    /// </summary>
    public virtual IReadOnlyList<HevcPresets> SupportedPresets { get; }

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
        var hevcParams = parameters as EncoderParametersHevcBase;

        // Check accepted profiles from client
        if (outputDemand.AcceptedProfiles?.Count > 0)
        {
            // Accepted profile strings are matched to HevcProfiles by name or alias.
            var clientProfiles = outputDemand.AcceptedProfiles
                .Select(p => p.EnumFromStringOrAlias<HevcProfiles>())
                .ToList();

            // Find profiles that are both supported and accepted
            var compatibleProfiles = SupportedProfiles
                .Where(e => clientProfiles.Contains(e))
                .ToList();

            // This fails only when none of the encoder's 8-bit profiles appears in the client's
            // list.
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
            if (hevcParams is not null && hevcParams.ProfileLimit is not null)
            {
                // A limit without an ordinal becomes 999, which admits every compatible profile
                // that has one. A profile with a null ordinal never passes. With a limit ordinal
                // of 1, a compatible profile of ordinal 2 is dropped.
                var maxOrdinal = hevcParams.ProfileLimit.Value.GetOrdinal() ?? 999;
                // Only the count of this list is used. It does not narrow the profiles used later.
                var usableProfiles = compatibleProfiles
                    .Where(e => e.GetOrdinal() <= maxOrdinal)
                    .ToList();

                if (usableProfiles.Count == 0)
                {
                    log.AddNoMatch(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "The configured profile limit ({0}) prevents matching any of the requested client profiles ({1})",
                            hevcParams.ProfileLimit,
                            string.Join(", ", clientProfiles)));
                    return false;
                }
            }
        }

        // If the client's maximum level does not parse, the result is null and the client-maximum
        // comparison below is skipped.
        var requiredLevel = outputDemand.AcceptedMaxLevel.EnumFromStringOrAlias<HevcLevels>();

        // Check if encoder can accommodate the required level
        if (requiredLevel is not null)
        {
            // Exceeding the client's maximum only logs a warning. If either ordinal is null, no
            // warning is logged.
            if (outputDemand.RequiredHevcLevel is not null
                && outputDemand.RequiredHevcLevel.GetOrdinal() > requiredLevel.GetOrdinal())
            {
                log.AddWarning(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "The required encoding level ({0}) is greater than the maximum level supported by the client ({1})",
                        outputDemand.RequiredHevcLevel,
                        requiredLevel));
            }
        }

        // When the encoder lists no levels, any required level is accepted.
        if (outputDemand.RequiredHevcLevel is not null && SupportedLevels.Count > 0)
        {
            // This is an exact membership test against the 8-bit levels only.
            if (!SupportedLevels.Contains(outputDemand.RequiredHevcLevel.Value))
            {
                log.AddNoMatch(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "Encoder does not support the minimum required encoding level ({0})",
                        outputDemand.RequiredHevcLevel));
                return false;
            }
        }

        return true;
    }
}

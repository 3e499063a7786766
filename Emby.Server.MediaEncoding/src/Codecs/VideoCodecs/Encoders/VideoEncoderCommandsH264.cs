using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// A class that provides access to some command building goodies.
/// </summary>
public abstract class VideoEncoderCommandsH264 : VideoEncoderCommandsBase
{
    /// <summary>
    /// Returns the best matching H.264 profile to use by taking the first client accepted, supported and in bounds profile.
    /// </summary>
    /// <param name="codecBase">The codec the demand is made for.</param>
    /// <param name="parameters">The encoding parameters to check the limits against.</param>
    /// <param name="demand">The output demand to match on.</param>
    /// <returns>The best matching H.264 profile.</returns>
    protected virtual AvcProfiles? CalcProfile(
        VideoEncoderH264Base codecBase,
        EncoderParametersH264Base parameters,
        VideoOutputDemand demand)
    {
        // Client profile strings are mapped to AvcProfiles by name or alias before they are
        // compared.
        var clientProfiles = demand.AcceptedProfiles.Select(e => e.EnumFromStringOrAlias<AvcProfiles>()).ToList();
        // int.MaxValue means there is no profile limit; a limit profile with no ordinal also
        // leaves it unlimited.
        var maxOrdinal = int.MaxValue;
        if (parameters.ProfileLimit.HasValue)
        {
            maxOrdinal = parameters.ProfileLimit.Value.GetOrdinal() ?? maxOrdinal;
        }

        // This first pass prefers the highest-ordinal profile that matches the bit depth, stays
        // within the limit and is accepted by the client.
        var selectedProfiles = codecBase.SupportedProfiles
            .Where(e => e.SupportsBitDepth(demand.BitDepth))
            .Where(e => e.GetOrdinal() <= maxOrdinal)
            .Where(e => clientProfiles.Contains(e))
            .OrderByDescending(e => e.GetOrdinal())
            .ToList();

        // If the limit excludes every client profile, the limit is dropped and the lowest ordinal
        // is taken. For example, with supported ordinals 1 to 3, client ordinals 2 and 3, and a
        // limit of 1, the first pass is empty and ordinal 2 is chosen.
        if (selectedProfiles.Count == 0)
        {
            selectedProfiles = codecBase.SupportedProfiles
                .Where(e => e.SupportsBitDepth(demand.BitDepth))
                .Where(e => clientProfiles.Contains(e))
                .OrderBy(e => e.GetOrdinal())
                .ToList();
        }

        if (selectedProfiles.Any())
        {
            return selectedProfiles.First();
        }

        // The result is null when no supported profile matches both the bit depth and the client
        // list.
        return null;
    }

    /// <summary>
    /// Returns the best matching H.264 level to use.
    /// </summary>
    /// <param name="codecBase">The codec the demand is made for.</param>
    /// <param name="parameters">The encoding parameters to check the limits against.</param>
    /// <param name="demand">The output demand to match on.</param>
    /// <returns>The best matching H.264 level.</returns>
    protected virtual AvcLevels? CalcLevel(
        VideoEncoderH264Base codecBase,
        EncoderParametersH264Base parameters,
        VideoOutputDemand demand)
    {
        // When the client requires no AVC level, no level is chosen.
        return demand.RequiredAvcLevel != null ? codecBase.SupportedLevels.GetHighestOrdinal(demand.RequiredAvcLevel.Value) : null;
    }
}

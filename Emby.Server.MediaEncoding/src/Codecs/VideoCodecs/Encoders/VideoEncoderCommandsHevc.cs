using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// A class that provides access to some command building goodies.
/// </summary>
public abstract class VideoEncoderCommandsHevc : VideoEncoderCommandsBase
{
    /// <summary>
    /// Returns the best matching H.265/HEVC profile to use.
    /// </summary>
    /// <param name="codecBase">The codec the demand is made for.</param>
    /// <param name="parameters">The encoding parameters to check the limits against.</param>
    /// <param name="demand">The output demand to match on.</param>
    /// <returns>The best matching H.265/HEVC profile.</returns>
    protected virtual HevcProfiles? CalcProfile(
        VideoEncoderHevcBase codecBase,
        EncoderParametersHevcBase parameters,
        VideoOutputDemand demand)
    {
        // Client profile strings are mapped to HevcProfiles by name or alias before they are
        // compared.
        var clientProfiles = demand.AcceptedProfiles.Select(e => e.EnumFromStringOrAlias<HevcProfiles>()).ToList();
        var maxOrdinal = int.MaxValue;
        // This also guards against null parameters; without a limit, maxOrdinal stays
        // int.MaxValue.
        if (parameters is { ProfileLimit: not null })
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

        // If the limit excludes every client profile, the limit is ignored and the lowest accepted
        // ordinal is used, which is the closest to the limit.
        if (selectedProfiles.Count == 0)
        {
            selectedProfiles = codecBase.SupportedProfiles
                .Where(e => e.SupportsBitDepth(demand.BitDepth))
                .Where(e => clientProfiles.Contains(e))
                .OrderBy(e => e.GetOrdinal()).ToList();
        }

        return selectedProfiles.Count > 0 ? selectedProfiles[0] : null;
    }

    /// <summary>
    /// Returns the best matching H.265/HEVC level to use.
    /// </summary>
    /// <param name="codecBase">The codec the demand is made for.</param>
    /// <param name="parameters">The encoding parameters to check the limits against.</param>
    /// <param name="demand">The output demand to match on.</param>
    /// <returns>The best matching H.265/HEVC level.</returns>
    protected virtual HevcLevels? CalcLevel(
        VideoEncoderHevcBase codecBase,
        EncoderParametersHevcBase parameters,
        VideoOutputDemand demand)
    {
        // When the client requires no HEVC level, no level is chosen.
        return demand.RequiredHevcLevel != null ? codecBase.SupportedLevels.GetHighestOrdinal(demand.RequiredHevcLevel.Value) : null;
    }
}

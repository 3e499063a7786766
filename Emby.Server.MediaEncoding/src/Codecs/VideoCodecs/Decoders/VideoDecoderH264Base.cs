/*
 * Adds H.264 profile and level limits on top of the generic decoder checks. The constructor takes
 * an optional profile-and-level list and derives the supported profiles and levels from it.
 * CheckTranscodingDemands then rejects an input whose recognized profile or level falls outside
 * them, but only after the base checks pass.
 */
#nullable disable

using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders
{
    public abstract class VideoDecoderH264Base : VideoDecoderBase
    {
        /// <summary>
        /// When no list is given, the base receives null profile information, while this class
        /// still builds its own AvcProfileWithLevelList to derive profiles and levels from.
        /// </summary>
        protected VideoDecoderH264Base(
            ICodecDeviceInfo codecDeviceInfo,
            AvcProfileWithLevelList profilesWithLevel = null,
            IVideoCodecCommands commandGenerator = null)
            : base(commandGenerator, profilesWithLevel?.GetProfileLevelInformation(), codecDeviceInfo)
        {
            ProfilesWithLevel = profilesWithLevel ?? new AvcProfileWithLevelList();
            SupportedProfiles = ProfilesWithLevel.GetProfiles();
            SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();
        }

        public override VideoMediaTypes VideoMediaType => VideoMediaTypes.h264;

        /// <summary>
        /// Excluded from serialization; SupportedProfiles and SupportedLevels expose what is
        /// derived from it.
        /// </summary>
        [IgnoreDataMember]
        public AvcProfileWithLevelList ProfilesWithLevel { get; }

        public IReadOnlyList<AvcProfiles> SupportedProfiles { get;  }

        public IReadOnlyList<AvcLevels> SupportedLevels { get; }

        public override bool CheckTranscodingDemands(DemandsList demands, ValidationLog log)
        {
            var inputDemand = demands.Get<VideoInputDemand>();

            // Base checks run first, so a size or bitrate failure is reported before any profile
            // or level mismatch.
            if (base.CheckTranscodingDemands(demands, log))
            {
                var profile = inputDemand.Profile.EnumFromStringOrAlias<AvcProfiles>();

                // A profile string that maps to no AvcProfiles value, or an empty supported list,
                // does not reject the input.
                if (profile.HasValue &&
                    SupportedProfiles != null && SupportedProfiles.Count > 0 &&
                    !SupportedProfiles.Contains(profile.Value))
                {
                    log.AddNoMatch(string.Format(CultureInfo.InvariantCulture, "Codec does not support profile '{0}'", profile.Value.GetDescription()));
                    return false;
                }

                if (inputDemand.Level.IsNotEmpty())
                {
                    if (SupportedLevels != null && SupportedLevels.Count > 0)
                    {
                        // Unlike the profile, the level is matched by alias only, and an
                        // unrecognized level string also passes.
                        var level = inputDemand.Level.EnumFromAlias<AvcLevels>();

                        if (level.HasValue && !SupportedLevels.Contains(level.Value))
                        {
                            log.AddNoMatch(string.Format(CultureInfo.InvariantCulture, "Codec does not support level '{0}'", level.Value.GetDescription()));
                            return false;
                        }
                    }
                }

                return true;
            }

            return false;
        }
    }
}

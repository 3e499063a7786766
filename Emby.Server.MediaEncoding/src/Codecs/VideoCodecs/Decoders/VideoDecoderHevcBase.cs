/*
 * Abstract base for HEVC video decoders that records which profiles and levels a decoder supports
 * and uses them to accept or reject a transcoding input. Both constructors derive
 * SupportedProfiles and SupportedLevels from the main-tier list. The second constructor also
 * stores a high-tier list, passes that list's profile information to VideoDecoderBase and sets
 * SupportHighTier. CheckTranscodingDemands runs the base checks first, then rejects an input whose
 * recognized profile or level is not in the supported lists. Before the comparison, the level is
 * capped by the video height.
 */
#nullable disable

#pragma warning disable CS1591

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
    public abstract class VideoDecoderHevcBase : VideoDecoderBase
    {
        /// <summary>
        /// Main-tier only: the base receives the main-tier profile information, or null when no
        /// list is given, and ProfilesWithLevelHighTier stays null.
        /// </summary>
        protected VideoDecoderHevcBase(
            ICodecDeviceInfo codecDeviceInfo,
            HevcProfileWithLevelList profilesWithLevel = null,
            IVideoCodecCommands commandGenerator = null)
            : base(commandGenerator, profilesWithLevel?.GetProfileLevelInformation(), codecDeviceInfo)
        {
            ProfilesWithLevel = profilesWithLevel ?? new HevcProfileWithLevelList();

            SupportedProfiles = ProfilesWithLevel.GetProfiles();
            SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();

            // Only the constructor that takes a high-tier list turns on high-tier support.
            SupportHighTier = false;
        }

        /// <summary>
        /// The base receives the high-tier profile information, while SupportedProfiles and
        /// SupportedLevels still come from the main-tier list.
        /// </summary>
        protected VideoDecoderHevcBase(
            ICodecDeviceInfo codecDeviceInfo,
            HevcProfileWithLevelList profilesWithLevel,
            HevcHighProfileWithLevelList profilesWithLevelHigh,
            IVideoCodecCommands commandGenerator = null)
            : base(commandGenerator, profilesWithLevelHigh?.GetProfileLevelInformation(), codecDeviceInfo)
        {
            ProfilesWithLevel = profilesWithLevel ?? new HevcProfileWithLevelList();
            // Stored for other code; the checks in this class read only the main-tier lists.
            ProfilesWithLevelHighTier = profilesWithLevelHigh ?? new HevcHighProfileWithLevelList();

            SupportedProfiles = ProfilesWithLevel.GetProfiles();
            SupportedLevels = ProfilesWithLevel.GetMaxAndLowerLevels();

            SupportHighTier = true;
        }

        public override VideoMediaTypes VideoMediaType => VideoMediaTypes.hevc;

        [IgnoreDataMember]
        public HevcProfileWithLevelList ProfilesWithLevel { get; }

        public IReadOnlyList<HevcProfiles> SupportedProfiles { get;  }

        public IReadOnlyList<HevcLevels> SupportedLevels { get; }

        /// <summary>
        /// True whenever the high-tier constructor was used, even if the high-tier list passed to
        /// it was null.
        /// </summary>
        public bool SupportHighTier { get; }

        [IgnoreDataMember]
        public HevcHighProfileWithLevelList ProfilesWithLevelHighTier { get; }

        public override bool CheckTranscodingDemands(DemandsList demands, ValidationLog log)
        {
            var inputDemand = demands.Get<VideoInputDemand>();

            // A base rejection returns false before any profile or level message is logged.
            if (base.CheckTranscodingDemands(demands, log))
            {
                // A profile string that matches no HevcProfiles value lets the stream through, and
                // so does an empty supported list.
                var profile = inputDemand.Profile.EnumFromStringOrAlias<HevcProfiles>();

                if (profile.HasValue &&
                    SupportedProfiles != null && SupportedProfiles.Count > 0 &&
                    !SupportedProfiles.Contains(profile.Value))
                {
                    log.AddNoMatch(string.Format(CultureInfo.InvariantCulture, "Codec does not support profile '{0}'", profile.Value.GetDescription()));
                    return false;
                }

                // An empty level string skips the level check, as does a null or empty
                // SupportedLevels.
                if (inputDemand.Level.IsNotEmpty())
                {
                    if (SupportedLevels != null && SupportedLevels.Count > 0)
                    {
                        var level = inputDemand.Level.EnumFromAlias<HevcLevels>();

                        // adjust level by video size
                        if (inputDemand.VideoSize?.Height <= 2160 && level > HevcLevels.HevcLevel51)
                        {
                            // The comparison uses the enum's order. A stream 2160 pixels tall and
                            // tagged above 5.1 is checked as 5.1, so a decoder that lists 5.1
                            // accepts it. When the height or the level is null, the comparison is
                            // false and nothing is capped.
                            level = HevcLevels.HevcLevel51;
                        }

                        // Runs after the 2160 cap, so a 1080-pixel stream tagged above 5.1 is
                        // lowered first to 5.1 and then to 4.1.
                        if (inputDemand.VideoSize?.Height <= 1080 && level > HevcLevels.HevcLevel41)
                        {
                            level = HevcLevels.HevcLevel41;
                        }
                        // A level that matches no alias is not rejected.
                        if (level.HasValue && !SupportedLevels.Contains(level.Value))
                        {
                            // The level named in the message is the capped value, not necessarily
                            // the one in the stream.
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

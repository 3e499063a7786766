using System.Collections.Generic;
using System.Linq;
using Emby.Codecs.Common.DetectModel;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Codecs.QuickSync.Detection
{
    internal sealed partial class QsvEncoderCreator
    {
        /// <summary>
        /// The AVC profiles that the device reports by name and h264_qsv can be set to (Baseline,
        /// Main, High), each capped at level 5.0 like the decoders.
        /// </summary>
        private AvcProfileWithLevelList CreateProfileLevelListAvc(IList<Profile> profileList)
        {
            return new AvcProfileWithLevelList(
                GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.AvcProfileMap, profileList)
                .Intersect(new[] { AvcProfiles.AvcProfileBaseline, AvcProfiles.AvcProfileMain, AvcProfiles.AvcProfileHigh })
                .Select(e => new AvcProfileWithLevel(e, AvcLevels.AvcLevel5)));
        }
    }
}

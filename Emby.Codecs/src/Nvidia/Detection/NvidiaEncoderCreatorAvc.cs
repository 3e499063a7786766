using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Codecs.Common.DetectModel;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Codecs.Nvidia.Detection;

internal sealed partial class NvidiaEncoderCreator
{
    /// <summary>
    /// The AVC profiles that the device reports by GUID and h264_nvenc can be set to, each at the
    /// reported maximum level (level 5.1 when that matches no AvcLevels alias).
    /// </summary>
    private AvcProfileWithLevelList CreateProfileLevelListAvc(IList<Profile> profileList, int maxLevel)
    {
        if (profileList is null) return [];
        var level = maxLevel.ToString(CultureInfo.InvariantCulture).EnumFromAlias<AvcLevels>() ?? AvcLevels.AvcLevel51;

        return
        [
            .. GetProfilesFromDetectionProfiles(Mappings.ProfileMaps.AvcProfileMap, profileList)
                .Distinct()
                .Select(e => new AvcProfileWithLevel(e, level))
        ];
    }
}

using System.Linq;
using Emby.Codecs.Common.DetectModel;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Codecs.Amf.Detection
{
    internal sealed partial class AmfEncoderCreator
    {
        /// <summary>
        /// The AVC profiles that the encoder reports by id, each at its reported maximum level
        /// (level 5.1 when that is missing or matches no AvcLevels alias).
        /// </summary>
        private AvcProfileWithLevelList CreateProfileLevelListAvc(Encoder encoderInfo)
        {
            var level = encoderInfo.MaxLevel?.ToString(System.Globalization.CultureInfo.InvariantCulture).EnumFromAlias<AvcLevels>() ?? AvcLevels.AvcLevel51;
            var map = Mappings.ProfileMaps.AvcProfileMap;

            return new AvcProfileWithLevelList(
                (encoderInfo.Profiles ?? [])
                .Where(p => p.ProfileId.HasValue && map.ContainsKey(p.ProfileId.Value))
                .Select(p => map[p.ProfileId.Value])
                .Distinct()
                .Select(e => new AvcProfileWithLevel(e, level)));
        }
    }
}

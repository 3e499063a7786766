/*
 * Maps numeric profile values to AVC profiles; 66, 77 and 100 are H.264's Baseline, Main and High
 * numbers. Each read returns a new dictionary.
 */
using Emby.Media.Model.Enums;
using System.Collections.Generic;

namespace Emby.Codecs.Amf.Mappings
{
    internal static class ProfileMaps
    {
        public static Dictionary<int, AvcProfiles> AvcProfileMap => new()
        {
            {66, AvcProfiles.AvcProfileBaseline },
            {77, AvcProfiles.AvcProfileMain },
            {100, AvcProfiles.AvcProfileHigh },
            {256, AvcProfiles.AvcProfileConstrainedBaseline },
        };
    }
}

/*
 * Translates GUID identifiers reported for video profiles into the AVC and HEVC profile enums.
 * Both properties are expression-bodied, so every read builds a new dictionary that a caller can
 * change without affecting later reads.
 */
using System;
using System.Collections.Generic;
using Emby.Media.Model.Enums;

namespace Emby.Codecs.Nvidia.Mappings;

internal static class ProfileMaps
{
    /// <summary>
    /// Holds four AVC entries, and looking up a GUID that is not listed finds no entry.
    /// </summary>
    public static Dictionary<Guid, AvcProfiles> AvcProfileMap => new Dictionary<Guid, AvcProfiles>() {
        {new Guid("{0727BCAA-78C4-4c83-8C2F-EF3DFF267C6A}"), AvcProfiles.AvcProfileBaseline},
        {new Guid("{60B5C1D4-67FE-4790-94D5-C4726D7B6E6D}"), AvcProfiles.AvcProfileMain },
        {new Guid("{E7CBC309-4F7A-4b89-AF2A-D537C92BE310}"), AvcProfiles.AvcProfileHigh },
        {new Guid("{7AC663CB-A598-4960-B844-339B261A7D52}"), AvcProfiles.AvcProfileHigh444},
    };

    /// <summary>
    /// Guid parsing ignores letter case, so the mixed-case strings here compare the same as
    /// upper-case ones.
    /// </summary>
    public static Dictionary<Guid, HevcProfiles> HevcProfileMap => new Dictionary<Guid, HevcProfiles>() {
        { new Guid("{B514C39A-B55B-40fa-878F-F1253B4DFDEC}"), HevcProfiles.HevcProfileMain },
        { new Guid("{fa4d2b6c-3a5b-411a-8018-0a3f5e3c9be5}"), HevcProfiles.HevcProfileMain10 },
        { new Guid("{51ec32b5-1b4c-453c-9cbd-b616bd621341}"), HevcProfiles.HevcProfileMainRext },
    };
}

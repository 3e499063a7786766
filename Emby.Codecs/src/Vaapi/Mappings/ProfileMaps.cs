/*
 * Supplies static lookup tables that turn reported profile name strings into the media model's
 * per-codec profile enums, one property per codec. The properties share no state and can be read
 * in any order; a caller looks a name up with TryGetValue or the indexer and gets the enum value.
 */
using Emby.Media.Model.Enums;
using System.Collections.Generic;

namespace Emby.Codecs.Vaapi.Mappings
{
    /// <summary>
    /// Maps profile names reported by the detection tool to profile enums. Lookups use the default
    /// case-sensitive comparer, and names not listed find no entry.
    /// </summary>
    static class ProfileMaps
    {
        /// <summary>
        /// Only the constrained baseline name is listed, and it yields the plain Baseline value, so
        /// "H264_CONSTRAINED_BASELINE" reads back as AvcProfileBaseline.
        /// </summary>
        public static Dictionary<string, AvcProfiles> AvcProfileMap
        {
            get
            {
                // Each property builds a new dictionary on every get. Callers may change the one
                // they receive without affecting others, but repeated reads allocate each time.
                return new Dictionary<string, AvcProfiles>
                {
                    { "H264_MAIN", AvcProfiles.AvcProfileMain },
                    { "H264_HIGH", AvcProfiles.AvcProfileHigh },
                    { "H264_CONSTRAINED_BASELINE", AvcProfiles.AvcProfileBaseline}
                };
            }
        }
        /// <summary>
        /// The Main 10 key has an underscore before the 10, so "HEVC_MAIN10" finds no entry.
        /// </summary>
        public static Dictionary<string, HevcProfiles> HevcProfileMap
        {
            get
            {
                // The collection initializer calls Add, so a duplicate key in any of these lists
                // would throw ArgumentException on every read of the property.
                return new Dictionary<string, HevcProfiles>
                {
                    { "HEVC_MAIN", HevcProfiles.HevcProfileMain },
                    { "HEVC_MAIN_10", HevcProfiles.HevcProfileMain10 },
                    { "HEVC_REXT", HevcProfiles.HevcProfileMainRext }
                };
            }
        }
        public static Dictionary<string, Mpeg2Profiles> Mpeg2ProfileMap
        {
            get
            {
                return new Dictionary<string, Mpeg2Profiles>
                {
                    { "MPEG2_SIMPLE", Mpeg2Profiles.Mpeg2ProfileSimple },
                    { "MPEG2_MAIN", Mpeg2Profiles.Mpeg2ProfileMain },
                    { "MPEG2_HIGH", Mpeg2Profiles.Mpeg2ProfileHigh }
                };
            }
        }
        public static Dictionary<string, Av1Profiles> Av1ProfileMap
        {
            get
            {
                return new Dictionary<string, Av1Profiles>
                {
                    { "AV1_MAIN", Av1Profiles.Av1ProfileMain },
                    { "AV1_HIGH", Av1Profiles.Av1ProfileHigh },
                    { "AV1_PRO", Av1Profiles.Av1ProfilePro }
                };
            }
        }
        /// <summary>
        /// "MPEG4_ADVANCED_SIMPLE" is its own key, so it never falls back to the "MPEG4_SIMPLE"
        /// entry.
        /// </summary>
        public static Dictionary<string, Mpeg4Profiles> Mpeg4ProfileMap
        {
            get
            {
                return new Dictionary<string, Mpeg4Profiles>
                {
                    { "MPEG4_SIMPLE", Mpeg4Profiles.Mpeg4ProfileSimple },
                    { "MPEG4_MAIN", Mpeg4Profiles.Mpeg4ProfileMain },
                    { "MPEG4_ADVANCED_SIMPLE", Mpeg4Profiles.Mpeg4ProfileAdvancedSimple }
                };
            }
        }

        /// <summary>
        /// The only map here with four keys; "VC1_COMPLEX" maps to Vc1ProfileComplex.
        /// </summary>
        public static Dictionary<string, Vc1Profiles> Vc1ProfileMap
        {
            get
            {
                return new Dictionary<string, Vc1Profiles>
                {
                    { "VC1_SIMPLE", Vc1Profiles.Vc1ProfileSimple },
                    { "VC1_MAIN", Vc1Profiles.Vc1ProfileMain },
                    { "VC1_COMPLEX", Vc1Profiles.Vc1ProfileComplex },
                    { "VC1_ADVANCED", Vc1Profiles.Vc1ProfileAdvanced }
                };
            }
        }

        /// <summary>
        /// Two keys give Vp8Profile3, so the map cannot be inverted one-to-one; turning Vp8Profile3
        /// back into a name could give either "VP8_3" or "UNKNOWN".
        /// </summary>
        public static Dictionary<string, Vp8Profiles> Vp8ProfileMap
        {
            get
            {
                // A reported "UNKNOWN" VP8 profile is treated as Version3.
                return new Dictionary<string, Vp8Profiles>
                {
                    { "VP8_0", Vp8Profiles.Vp8Profile0 },
                    { "VP8_1", Vp8Profiles.Vp8Profile1 },
                    { "VP8_2", Vp8Profiles.Vp8Profile2 },
                    { "VP8_3", Vp8Profiles.Vp8Profile3 },
                    { "UNKNOWN", Vp8Profiles.Vp8Profile3 }
                };
            }
        }

        /// <summary>
        /// The digit in each key equals the enum's profile number, so "VP9_2" gives Vp9Profile2.
        /// </summary>
        public static Dictionary<string, Vp9Profiles> Vp9ProfileMap
        {
            get
            {
                return new Dictionary<string, Vp9Profiles>
                {
                    { "VP9_0", Vp9Profiles.Vp9Profile0 },
                    { "VP9_1", Vp9Profiles.Vp9Profile1 },
                    { "VP9_2", Vp9Profiles.Vp9Profile2 },
                    { "VP9_3", Vp9Profiles.Vp9Profile3 }
                };
            }
        }
    }
}

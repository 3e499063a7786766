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
        public static Dictionary<string, AvcProfiles> AvcProfileMap
        {
            get
            {
                // Each property builds a new dictionary on every get. Callers may change the one
                // they receive without affecting others, but repeated reads allocate each time.
                return new Dictionary<string, AvcProfiles>
                {
                    { "H264_MAIN", AvcProfiles.Main },
                    { "H264_HIGH", AvcProfiles.High },
                    { "H264_CONSTRAINED_BASELINE", AvcProfiles.Baseline}
                };
            }
        }
        public static Dictionary<string, HevcProfiles> HevcProfileMap
        {
            get
            {
                return new Dictionary<string, HevcProfiles>
                {
                    { "HEVC_MAIN", HevcProfiles.Main },
                    { "HEVC_MAIN_10", HevcProfiles.Main10 },
                    { "HEVC_REXT", HevcProfiles.Rext }
                };
            }
        }
        public static Dictionary<string, Mpeg2Profiles> Mpeg2ProfileMap
        {
            get
            {
                return new Dictionary<string, Mpeg2Profiles>
                {
                    { "MPEG2_SIMPLE", Mpeg2Profiles.Simple },
                    { "MPEG2_MAIN", Mpeg2Profiles.Main },
                    { "MPEG2_HIGH", Mpeg2Profiles.High }
                };
            }
        }
        public static Dictionary<string, Av1Profiles> Av1ProfileMap
        {
            get
            {
                return new Dictionary<string, Av1Profiles>
                {
                    { "AV1_MAIN", Av1Profiles.Main },
                    { "AV1_HIGH", Av1Profiles.High },
                    { "AV1_PRO", Av1Profiles.Professional }
                };
            }
        }
        public static Dictionary<string, Mpeg4Profiles> Mpeg4ProfileMap
        {
            get
            {
                return new Dictionary<string, Mpeg4Profiles>
                {
                    { "MPEG4_SIMPLE", Mpeg4Profiles.Simple },
                    { "MPEG4_MAIN", Mpeg4Profiles.Main },
                    { "MPEG4_ADVANCED_SIMPLE", Mpeg4Profiles.AdvancedSimple }
                };
            }
        }

        public static Dictionary<string, Vc1Profiles> Vc1ProfileMap
        {
            get
            {
                return new Dictionary<string, Vc1Profiles>
                {
                    { "VC1_SIMPLE", Vc1Profiles._Simple },
                    { "VC1_MAIN", Vc1Profiles._Main },
                    { "VC1_COMPLEX", Vc1Profiles._Complex },
                    { "VC1_ADVANCED", Vc1Profiles._Advanced }
                };
            }
        }

        public static Dictionary<string, Vp8Profiles> Vp8ProfileMap
        {
            get
            {
                // A reported "UNKNOWN" VP8 profile is treated as Version3.
                return new Dictionary<string, Vp8Profiles>
                {
                    { "VP8_0", Vp8Profiles.Version0 },
                    { "VP8_1", Vp8Profiles.Version1 },
                    { "VP8_2", Vp8Profiles.Version2 },
                    { "VP8_3", Vp8Profiles.Version3 },
                    { "UNKNOWN", Vp8Profiles.Version3 }
                };
            }
        }

        public static Dictionary<string, Vp9Profiles> Vp9ProfileMap
        {
            get
            {
                return new Dictionary<string, Vp9Profiles>
                {
                    { "VP9_0", Vp9Profiles.Version0 },
                    { "VP9_1", Vp9Profiles.Version1 },
                    { "VP9_2", Vp9Profiles.Version2 },
                    { "VP9_3", Vp9Profiles.Version3 }
                };
            }
        }
    }
}

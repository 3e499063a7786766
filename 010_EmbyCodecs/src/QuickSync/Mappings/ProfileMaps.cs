using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using System.Collections.Generic;

namespace Emby.Codecs.QuickSync.Mappings
{
    /// <summary>
    /// Class ProfileMaps.
    /// </summary>
    static class ProfileMaps
    {
        /// <summary>
        /// Gets the avc profile map.
        /// </summary>
        /// <value>The avc profile map.</value>
        public static Dictionary<string, AvcProfiles> AvcProfileMap => new Dictionary<string, AvcProfiles>()
        {
            { "MFX_PROFILE_AVC_BASELINE",AvcProfiles.AVC_BASELINE},
            { "MFX_PROFILE_AVC_MAIN",AvcProfiles.AVC_MAIN},
            { "MFX_PROFILE_AVC_EXTENDED",AvcProfiles.AVC_EXTENDED},
            { "MFX_PROFILE_AVC_HIGH",AvcProfiles.AVC_HIGH},
            { "MFX_PROFILE_AVC_HIGH_422",AvcProfiles.AVC_HIGH_422},
            { "MFX_PROFILE_AVC_CONSTRAINED_BASELINE",AvcProfiles.AVC_CONSTRAINED_BASELINE},
            { "MFX_PROFILE_AVC_CONSTRAINED_HIGH",AvcProfiles.AVC_CONSTRAINED_HIGH},
            { "MFX_PROFILE_AVC_PROGRESSIVE_HIGH",AvcProfiles.AVC_PROGRESSIVE_HIGH},
        };

        /// <summary>
        /// Gets the hevc profile map.
        /// </summary>
        /// <value>The hevc profile map.</value>
        public static Dictionary<string, HevcProfiles> HevcProfileMap => new Dictionary<string, HevcProfiles>()
        {
            {  "MFX_PROFILE_HEVC_MAIN",HevcProfiles.HEVC_MAIN},
            {  "MFX_PROFILE_HEVC_MAIN10",HevcProfiles.HEVC_MAIN10},
            {  "MFX_PROFILE_HEVC_MAINSP",HevcProfiles.HEVC_MAIN_STILL_PICTURE},
            {  "MFX_PROFILE_HEVC_REXT",HevcProfiles.HEVC_REXT},
        };
        /// <summary>
        /// Gets the MPREG2 profile map.
        /// </summary>
        /// <value>The MPREG2 profile map.</value>
        public static Dictionary<string, Mpeg2Profiles> Mpreg2ProfileMap => new Dictionary<string, Mpeg2Profiles>()
        {
                { "MFX_PROFILE_MPEG2_SIMPLE",Mpeg2Profiles.MPEG2_SIMPLE},
                { "MFX_PROFILE_MPEG2_MAIN",Mpeg2Profiles.MPEG2_MAIN},
                { "MFX_PROFILE_MPEG2_HIGH",Mpeg2Profiles.MPEG2_HIGH},
        };

        /// <summary>
        /// Gets the vc1 profile map.
        /// </summary>
        /// <value>The vc1 profile map.</value>
        public static Dictionary<string, Vc1Profiles> Vc1ProfileMap => new Dictionary<string, Vc1Profiles>()
        {
                { "MFX_PROFILE_VC1_SIMPLE", Vc1Profiles.VC1_SIMPLE},
                { "MFX_PROFILE_VC1_MAIN",Vc1Profiles.VC1_MAIN},
                { "MFX_PROFILE_VC1_ADVANCED",Vc1Profiles.VC1_ADVANCED},
        };

        /// <summary>
        /// Gets the vp8 profile map.
        /// </summary>
        /// <value>The vp8 profile map.</value>
        public static Dictionary<string, Vp8Profiles> Vp8ProfileMap => new Dictionary<string, Vp8Profiles>()
        {
                { "MFX_PROFILE_VP8_0", Vp8Profiles.VP8_0},
                { "MFX_PROFILE_VP8_1",Vp8Profiles.VP8_1},
                { "MFX_PROFILE_VP8_2",Vp8Profiles.VP8_2},
                { "MFX_PROFILE_VP8_3",Vp8Profiles.VP8_3},
        };

        /// <summary>
        /// Gets the vp9 profile map.
        /// </summary>
        /// <value>The vp9 profile map.</value>
        public static Dictionary<string, Vp9Profiles> Vp9ProfileMap => new Dictionary<string, Vp9Profiles>()
        {
                { "MFX_PROFILE_VP9_0",Vp9Profiles.VP9_0},
                { "MFX_PROFILE_VP9_1",Vp9Profiles.VP9_1},
                { "MFX_PROFILE_VP9_2",Vp9Profiles.VP9_2},
                { "MFX_PROFILE_VP9_3",Vp9Profiles.VP9_3},
        };

        /// <summary>
        /// Gets the av1 profile map.
        /// </summary>
        /// <value>The av1 profile map.</value>
        public static Dictionary<string, Av1Profiles> Av1ProfileMap => new Dictionary<string, Av1Profiles>()
        {
                { "MFX_PROFILE_AV1_MAIN",Av1Profiles.AV1_MAIN},
                { "MFX_PROFILE_AV1_HIGH",Av1Profiles.AV1_HIGH},
                { "MFX_PROFILE_AV1_PRO",Av1Profiles.AV1_PRO},
        };

    }
}

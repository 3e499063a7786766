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
            { "MFX_PROFILE_AVC_BASELINE",AvcProfiles.AvcProfileBaseline},
            { "MFX_PROFILE_AVC_MAIN",AvcProfiles.AvcProfileMain},
            { "MFX_PROFILE_AVC_EXTENDED",AvcProfiles.AvcProfileExtended},
            { "MFX_PROFILE_AVC_HIGH",AvcProfiles.AvcProfileHigh},
            { "MFX_PROFILE_AVC_HIGH_422",AvcProfiles.AvcProfileHigh422},
            { "MFX_PROFILE_AVC_CONSTRAINED_BASELINE",AvcProfiles.AvcProfileConstrainedBaseline},
            { "MFX_PROFILE_AVC_CONSTRAINED_HIGH",AvcProfiles.AvcProfileConstrainedHigh},
            { "MFX_PROFILE_AVC_PROGRESSIVE_HIGH",AvcProfiles.AvcProfileProgressiveHigh},
        };

        /// <summary>
        /// Gets the hevc profile map.
        /// </summary>
        /// <value>The hevc profile map.</value>
        public static Dictionary<string, HevcProfiles> HevcProfileMap => new Dictionary<string, HevcProfiles>()
        {
            {  "MFX_PROFILE_HEVC_MAIN",HevcProfiles.HevcProfileMain},
            {  "MFX_PROFILE_HEVC_MAIN10",HevcProfiles.HevcProfileMain10},
            {  "MFX_PROFILE_HEVC_MAINSP",HevcProfiles.HevcProfileMainSP},
            {  "MFX_PROFILE_HEVC_REXT",HevcProfiles.HevcProfileMainRext},
        };
        /// <summary>
        /// Gets the MPREG2 profile map.
        /// </summary>
        /// <value>The MPREG2 profile map.</value>
        public static Dictionary<string, Mpeg2Profiles> Mpreg2ProfileMap => new Dictionary<string, Mpeg2Profiles>()
        {
                { "MFX_PROFILE_MPEG2_SIMPLE",Mpeg2Profiles.Mpeg2ProfileSimple},
                { "MFX_PROFILE_MPEG2_MAIN",Mpeg2Profiles.Mpeg2ProfileMain},
                { "MFX_PROFILE_MPEG2_HIGH",Mpeg2Profiles.Mpeg2ProfileHigh},
        };

        /// <summary>
        /// Gets the vc1 profile map.
        /// </summary>
        /// <value>The vc1 profile map.</value>
        public static Dictionary<string, Vc1Profiles> Vc1ProfileMap => new Dictionary<string, Vc1Profiles>()
        {
                { "MFX_PROFILE_VC1_SIMPLE", Vc1Profiles.Vc1ProfileSimple},
                { "MFX_PROFILE_VC1_MAIN",Vc1Profiles.Vc1ProfileMain},
                { "MFX_PROFILE_VC1_ADVANCED",Vc1Profiles.Vc1ProfileAdvanced},
        };

        /// <summary>
        /// Gets the vp8 profile map.
        /// </summary>
        /// <value>The vp8 profile map.</value>
        public static Dictionary<string, Vp8Profiles> Vp8ProfileMap => new Dictionary<string, Vp8Profiles>()
        {
                { "MFX_PROFILE_VP8_0", Vp8Profiles.Vp8Profile0},
                { "MFX_PROFILE_VP8_1",Vp8Profiles.Vp8Profile1},
                { "MFX_PROFILE_VP8_2",Vp8Profiles.Vp8Profile2},
                { "MFX_PROFILE_VP8_3",Vp8Profiles.Vp8Profile3},
        };

        /// <summary>
        /// Gets the vp9 profile map.
        /// </summary>
        /// <value>The vp9 profile map.</value>
        public static Dictionary<string, Vp9Profiles> Vp9ProfileMap => new Dictionary<string, Vp9Profiles>()
        {
                { "MFX_PROFILE_VP9_0",Vp9Profiles.Vp9Profile0},
                { "MFX_PROFILE_VP9_1",Vp9Profiles.Vp9Profile1},
                { "MFX_PROFILE_VP9_2",Vp9Profiles.Vp9Profile2},
                { "MFX_PROFILE_VP9_3",Vp9Profiles.Vp9Profile3},
        };

        /// <summary>
        /// Gets the av1 profile map.
        /// </summary>
        /// <value>The av1 profile map.</value>
        public static Dictionary<string, Av1Profiles> Av1ProfileMap => new Dictionary<string, Av1Profiles>()
        {
                { "MFX_PROFILE_AV1_MAIN",Av1Profiles.Av1ProfileMain},
                { "MFX_PROFILE_AV1_HIGH",Av1Profiles.Av1ProfileHigh},
                { "MFX_PROFILE_AV1_PRO",Av1Profiles.Av1ProfilePro},
        };

    }
}

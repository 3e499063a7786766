/*
 * Lists the nine H.263 profiles with an Ordinal, a Description ending in the profile number in
 * brackets, and a long Details sentence. Enum values 0 to 8 match those bracketed numbers. The
 * Ordinals run 10 to 80 for Profiles 1 to 8 and 100 for Profile 0, so Baseline is the one member
 * whose Ordinal order differs from its enum order.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum H263Profiles
    {
        /// <summary>
        /// Baseline has value 0 and so is the enum's default. It carries Ordinal 100, the largest
        /// of the nine, which places it after Profile 8 (Ordinal 80) in any ordering by Ordinal,
        /// where by enum value it would come first.
        /// </summary>
        [Ordinal(100)]
        [Description("Baseline Profile (0)")]
        [Details("The Baseline Profile, designated as Profile 0, is defined herein to provide a profile designation for the minimal 'baseline' capability of this Recommendation. 'Baseline' refers to the syntax of this Recommendation with no optional modes of operation. This profile of support is composed of only the baseline design.")]
        H263ProfileBaseline = 0,

        /// <summary>
        /// From Profile 1 on, each Ordinal is ten times the enum value. For example, Profile 5 has
        /// value 5 and Ordinal 50, which leaves nine free Ordinals between neighbours.
        /// </summary>
        [Ordinal(10)]
        [Description("H.320 Backward-Compatibility Profile (1)")]
        [Details("The H.320 Coding Efficiency Version 2 Backward Compatibility Profile, designated as Profile 1, is defined herein to provide compatibility with a feature set adopted into the H.242 capability exchange mechanism for use by H.320 circuit-switched terminal systems..")]
        H263ProfileH320Coding = 1,

        [Ordinal(20)]
        [Description("Version 1 Backward-Compatibility Profile (2)")]
        [Details("The Version 1 Backward-Compatibility Profile, designated as Profile 2, is defined herein to provide enhanced coding efficiency performance within the feature set available in the first version of ITU-T Rec. H.263")]
        H263ProfileBackwardCompatible = 2,

        /// <summary>
        /// Profiles 3 and 4 share their Details wording except for the version of the
        /// Recommendation they build on: the second version here, the third in Profile 4.
        /// </summary>
        [Ordinal(30)]
        [Description("Version 2 Interactive and Streaming Wireless Profile (3)")]
        [Details("The Version 2 Interactive and Streaming Wireless Profile, designated as Profile 3, is defined herein to provide enhanced coding efficiency performance and enhanced error resilience for delivery to wireless devices within the feature set available in the second version of this Recommendation.")]
        H263ProfileIswv2 = 3,

        [Ordinal(40)]
        [Description("Version 3 Interactive and Streaming Wireless Profile (4)")]
        [Details("The Version 3 Interactive and Streaming Wireless Profile, designated as Profile 4, is defined herein to provide enhanced coding efficiency performance and enhanced error resilience for delivery to wireless devices, while taking advantage of the enhanced features of the third version of thisRecommendation.")]
        H263ProfileIswv3 = 4,

        /// <summary>
        /// Profiles 5 and 6 both avoid B-picture delay. Profile 5 adds no error resilience, while
        /// Profile 6 adds some for IP networks.
        /// </summary>
        [Ordinal(50)]
        [Description("Conversational High Compression Profile (5)")]
        [Details("The Conversational High Compression Profile, designated as Profile 5, is defined herein to provide enhanced coding efficiency performance without adding the delay associated with the use of B pictures and without adding error resilience features.")]
        H263ProfileHighCompression = 5,

        [Ordinal(60)]
        [Description("Conversational Internet Profile (6)")]
        [Details("The Conversational Internet Profile, designated as Profile 6, is defined herein to provide enhanced coding efficiency performance without adding the delay associated with the use of B pictures, but adding some error resilience suitable for use on Internet Protocol (IP) networks (which use packet-based data protocols with relatively large packets and which exhibit data losses rather thandata corruption).")]
        H263ProfileInternet = 6,

        [Ordinal(70)]
        [Description("Conversational Interlace Profile (7)")]
        [Details("TThe Conversational Interlace Profile, designated as Profile 7, is defined herein to provide enhanced coding efficiency performance for low-delay applications, plus support of interlaced video sources")]
        H263ProfileInterlace = 7,

        [Ordinal(80)]
        [Description("High Latency Profile (8)")]
        [Details("The High Latency Profile, designated as Profile 8, is defined herein to provide enhanced coding efficiency performance for applications without critical delay constraints.")]
        H263ProfileHighLatency = 8
    }
}

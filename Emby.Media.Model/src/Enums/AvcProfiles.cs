/*
 * Lists H.264/AVC profiles as enum members. Each member is annotated with a display description,
 * one or more supported bit depths, an optional sort ordinal, match aliases, a value string and a
 * prose summary. The members carry no logic of their own, and all profile data lives in these
 * attributes. Several members share a value string with a base profile, so the value alone does
 * not always name one member.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;
using Emby.Media.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    /// <summary>
    /// No member sets an explicit number, so underlying values run from 0
    /// (AvcProfileConstrainedBaseline) upward in declaration order. Inserting or reordering members
    /// changes the number of every later member.
    /// </summary>
    public enum AvcProfiles
    {
        /// <summary>
        /// Ordinal values step by 10, from 10 here to 100 on AvcProfileHigh444. The members
        /// declared after AvcProfileHigh444 carry no Ordinal at all.
        /// </summary>
        [Description("Constrained Baseline Profile")]
        [BitDepth(8)]
        [Ordinal(10)]
        [Aliases("constrained baseline", "constrained_baseline")]
        [Value("constrained_baseline")]
        [Details("Primarily for low-cost applications, this profile is most typically used in videoconferencing and mobile applications. It corresponds to the subset of features that are in common between the Baseline, Main, and High Profiles.")]
        AvcProfileConstrainedBaseline,

        /// <summary>
        /// Alias and Value are both the bare word "baseline". The constrained variant above uses an
        /// underscore in Value and accepts both the space and the underscore spelling as aliases.
        /// </summary>
        [Description("Baseline Profile")]
        [BitDepth(8)]
        [Ordinal(20)]
        [Aliases("baseline")]
        [Value("baseline")]
        [Details("Primarily for low-cost applications that require additional data loss robustness, this profile is used in some videoconferencing and mobile applications. This profile includes all features that are supported in the Constrained Baseline Profile, plus three additional features that can be used for loss robustness (or for other purposes such as low-delay multi-point video stream compositing). The importance of this profile has faded somewhat since the definition of the Constrained Baseline Profile in 2009. All Constrained Baseline Profile bitstreams are also considered to be Baseline Profile bitstreams, as these two profiles share the same profile identifier code value.")]
        AvcProfileBaseline,

        [Description("Main Profile")]
        [BitDepth(8)]
        [Ordinal(30)]
        [Aliases("main")]
        [Value("main")]
        [Details("This profile is used for standard-definition digital TV broadcasts that use the MPEG-4 format as defined in the DVB standard. It is not, however, used for high-definition television broadcasts, as the importance of this profile faded when the High Profile was developed in 2004 for that application.")]
        AvcProfileMain,

        [Description("Extended Profile")]
        [BitDepth(8)]
        [Ordinal(40)]
        [Aliases("extended")]
        [Value("extended")]
        [Details("Intended as the streaming video profile, this profile has relatively high compression capability and some extra tricks for robustness to data losses and server stream switching.")]
        AvcProfileExtended,

        [Description("Constrained High Profile")]
        [BitDepth(8)]
        [Ordinal(50)]
        [Aliases("constrained high", "constrained_high")]
        [Value("constrained_high")]
        [Details("Similar to the Progressive High profile, but without support of B (bi-predictive) slices.")]
        AvcProfileConstrainedHigh,

        [Description("Progressive High Profile")]
        [BitDepth(8)]
        [Ordinal(60)]
        [Aliases("progressive high", "progressive_high")]
        [Value("progressive_high")]
        [Details("PSimilar to the High profile, but without support of field coding features.")]
        AvcProfileProgressiveHigh,

        [Description("High Profile")]
        [BitDepth(8)]
        [Ordinal(70)]
        [Aliases("high")]
        [Value("high")]
        [Details("The primary profile for broadcast and disc storage applications, particularly for high-definition television applications (for example, this is the profile adopted by the Blu-ray Disc storage format and the DVB HDTV broadcast service).")]
        AvcProfileHigh,

        /// <summary>
        /// First member with BitDepth 10 rather than 8. Its Value "high10" is reused by
        /// AvcProfileHigh10Intra.
        /// </summary>
        [Description("High 10 Profile")]
        [BitDepth(10)]
        [Ordinal(80)]
        [Aliases("high10", "high 10", "high_10")]
        [Value("high10")]
        [Details("Going beyond typical mainstream consumer product capabilities, this profile builds on top of the High Profile, adding support for up to 10 bits per sample of decoded picture precision.")]
        AvcProfileHigh10,

        /// <summary>
        /// Value "high422" is shared with AvcProfileHigh422Intra. The alias list adds the "High
        /// 4:2:2" spelling alongside the compact and underscore forms.
        /// </summary>
        [Description("High 4:2:2 Profile")]
        [BitDepth(10)]
        [Ordinal(90)]
        [Aliases("high422", "high 422", "high_422", "High 4:2:2")]
        [Value("high422")]
        [Details("Primarily targeting professional applications that use interlaced video, this profile builds on top of the High 10 Profile, adding support for the 4:2:2 chroma subsampling format while using up to 10 bits per sample of decoded picture precision.")]
        AvcProfileHigh422,

        /// <summary>
        /// BitDepth is applied three times here (10, 12 and 14), so anything reading it must expect
        /// several per member. Value "high444" is shared by three members.
        /// </summary>
        [Description("High 4:4:4 Predictive Profile")]
        [BitDepth(10)]
        [BitDepth(12)]
        [BitDepth(14)]
        [Ordinal(100)]
        [Aliases("high444", "high 444", "high_444", "High 4:4:4", "High 4:4:4 Predictive")]
        [Value("high444")]
        [Details("This profile builds on top of the High 4:2:2 Profile, supporting up to 4:4:4 chroma sampling, up to 14 bits per sample, and additionally supporting efficient lossless region coding and the coding of each picture as three separate color planes.")]
        AvcProfileHigh444,

        /// <summary>
        /// From here to the end no member has an Ordinal. Here "high10" also matches
        /// AvcProfileHigh10, so Value alone cannot tell the two apart.
        /// </summary>
        [Description("High 10 Intra Profile")]
        [BitDepth(10)]
        [Aliases("High 10 Intra")]
        [Value("high10")]
        [Details("Intra-only variant of the High 10 Profile.")]
        AvcProfileHigh10Intra,

        [Description("High 4:2:2 Intra Profile")]
        [BitDepth(10)]
        [Aliases("High 4:2:2 Intra")]
        [Value("high422")]
        [Details("Intra-only variant of the High 4:2:2 Profile.")]
        AvcProfileHigh422Intra,

        /// <summary>
        /// BitDepth is 14 only, unlike AvcProfileHigh444, which lists 10, 12 and 14. This is the
        /// second member using Value "high444".
        /// </summary>
        [Description("High 4:4:4 Profile")]
        [BitDepth(14)]
        [Aliases("High 4:4:4")]
        [Value("high444")]
        [Details("Non-predictive variant of the High 4:4:4 profile family.")]
        AvcProfileHigh444NonPredictive,

        [Description("High 4:4:4 Intra Profile")]
        [BitDepth(14)]
        [Aliases("High 4:4:4 Intra")]
        [Value("high444")]
        [Details("Intra-only variant of the High 4:4:4 Predictive Profile.")]
        AvcProfileHigh444Intra,

        /// <summary>
        /// Only 4:4:4 entry with BitDepth 8, and its Value "cavlc444" is not shared with any other
        /// member.
        /// </summary>
        [Description("CAVLC 4:4:4 Profile")]
        [BitDepth(8)]
        [Aliases("CAVLC 4:4:4")]
        [Value("cavlc444")]
        [Details("Uses only CAVLC entropy coding with 4:4:4 chroma sampling.")]
        AvcProfileCavlc444,

        /// <summary>
        /// Lists both 8 and 10 as BitDepth, as AvcProfileStereoHigh does.
        /// </summary>
        [Description("Multiview High Profile")]
        [BitDepth(8)]
        [BitDepth(10)]
        [Aliases("Multiview High")]
        [Value("multiview_high")]
        [Details("Supports encoding of multiple views, used for stereoscopic and multi-view video.")]
        AvcProfileMultiviewHigh,

        /// <summary>
        /// Last of the 17 members, so its implicit underlying value is 16.
        /// </summary>
        [Description("Stereo High Profile")]
        [BitDepth(8)]
        [BitDepth(10)]
        [Aliases("Stereo High")]
        [Value("stereo_high")]
        [Details("A two-view subset of the Multiview High Profile, specifically designed for stereoscopic video.")]
        AvcProfileStereoHigh
    }
}

/*
 * Catalogues the H.264 profiles as enum members whose attributes give a display Description, an
 * Ordinal rising by 10 in declaration order, Aliases for alternative spellings, a canonical Value
 * and a longer Details text. Profiles named with several words use an underscore in their Value up
 * to Progressive High, and their Aliases accept both the spaced and the underscored form.
 */
using MediaBrowser.Model.Attributes;
using System.ComponentModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum AvcProfiles
    {
        /// <summary>
        /// Ordinal 10 is the lowest, so this profile sorts first by either enum number or Ordinal.
        /// Its Value constrained_baseline is also one of its two Aliases.
        /// </summary>
        [Description("Constrained Baseline Profile")]
        [Ordinal(10)]
        [Aliases("constrained baseline", "constrained_baseline")]
        [Value("constrained_baseline")]
        [Details("Primarily for low-cost applications, this profile is most typically used in videoconferencing and mobile applications." +
            " It corresponds to the subset of features that are in common between the Baseline, Main, and High Profiles.")]
        AvcProfileConstrainedBaseline,

        /// <summary>
        /// Single-word profiles such as this one, Main, Extended and High have exactly one alias,
        /// equal to their Value.
        /// </summary>
        [Description("Baseline Profile")]
        [Ordinal(20)]
        [Aliases("baseline")]
        [Value("baseline")]
        [Details("Primarily for low-cost applications that require additional data loss robustness, this profile is used in some videoconferencing and mobile applications. " +
            "This profile includes all features that are supported in the Constrained Baseline Profile, plus three additional features that can be used" +
            " for loss robustness (or for other purposes such as low-delay multi-point video stream compositing). The importance of this profile has faded somewhat since" +
            " the definition of the Constrained Baseline Profile in 2009. All Constrained Baseline Profile bitstreams are also considered to be Baseline Profile bitstreams, " +
            "as these two profiles share the same profile identifier code value.")]
        AvcProfileBaseline,

        [Description("Main Profile")]
        [Ordinal(30)]
        [Aliases("main")]
        [Value("main")]
        [Details("This profile is used for standard-definition digital TV broadcasts that use the MPEG-4 format as defined in the DVB standard. It is not, however, used for high-definition" +
            " television broadcasts, as the importance of this profile faded when the High Profile was developed in 2004 for that application.")]
        AvcProfileMain,

        [Description("Extended Profile")]
        [Ordinal(40)]
        [Aliases("extended")]
        [Value("extended")]
        [Details("Intended as the streaming video profile, this profile has relatively high compression capability and some extra tricks for robustness to data losses and server stream switching.")]
        AvcProfileExtended,

        /// <summary>
        /// Ordinal 50 places Constrained High between Extended and Progressive High.
        /// </summary>
        [Description("Constrained High Profile")]
        [Ordinal(50)]
        [Aliases("constrained high", "constrained_high")]
        [Value("constrained_high")]
        [Details("Similar to the Progressive High profile, but without support of B (bi-predictive) slices.")]
        AvcProfileConstrainedHigh,
        [Description("Progressive High Profile")]
        [Ordinal(60)]
        [Aliases("progressive high", "progressive_high")]
        [Value("progressive_high")]
        [Details("PSimilar to the High profile, but without support of field coding features.")]
        AvcProfileProgressiveHigh,
        /// <summary>
        /// High sits at Ordinal 70, after Constrained High and Progressive High, whose Details
        /// describe them relative to this profile.
        /// </summary>
        [Description("High Profile")]
        [Ordinal(70)]
        [Aliases("high")]
        [Value("high")]
        [Details("The primary profile for broadcast and disc storage applications, particularly for high-definition television applications" +
            " (for example, this is the profile adopted by the Blu-ray Disc storage format and the DVB HDTV broadcast service).")]
        AvcProfileHigh,
        /// <summary>
        /// High 10 accepts three spellings: high10, high 10 and high_10. Unlike the earlier
        /// profiles named with several words, its Value has no separator.
        /// </summary>
        [Description("High 10 Profile")]
        [Ordinal(80)]
        [Aliases("high10", "high 10", "high_10")]
        [Value("high10")]
        [Details("Going beyond typical mainstream consumer product capabilities, this profile builds on top of the High Profile, adding support" +
            " for up to 10 bits per sample of decoded picture precision.")]
        AvcProfileHigh10,
        /// <summary>
        /// The High 4:2:2 and High 4:4:4 profiles add a fourth alias, the colon-separated name in
        /// mixed case, alongside the compact, spaced and underscored forms.
        /// </summary>
        [Description("High 4:2:2 Profile")]
        [Aliases("high422", "high 422", "high_422", "High 4:2:2")]
        [Ordinal(90)]
        [Value("high422")]
        [Details("Primarily targeting professional applications that use interlaced video, this profile builds on top of the High 10 Profile, " +
            "adding support for the 4:2:2 chroma subsampling format while using up to 10 bits per sample of decoded picture precision.")]
        AvcProfileHigh422,
        /// <summary>
        /// High 4:4:4 is the last profile, with the highest Ordinal of 100 and enum number 9.
        /// </summary>
        [Description("High 4:4:4 Profile")]
        [Aliases("high444", "high 444", "high_444", "High 4:4:4")]
        [Ordinal(100)]
        [Value("high444")]
        [Details("This profile builds on top of the High 4:2:2 Profile, supporting up to 4:4:4 chroma sampling, up to 14 bits per sample, " +
            "and additionally supporting efficient lossless region coding and the coding of each picture as three separate color planes.")]
        AvcProfileHigh444
    }
}

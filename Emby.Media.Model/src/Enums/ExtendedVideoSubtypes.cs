/*
 * Lists finer-grained video subtypes and tags each one with attributes. Every member except None
 * carries a Description label. HDR10+ and the Dolby Vision profiles also carry a codec and an HDR
 * base format, and the profiles add a bit depth and a Details note. Hdr10 and HyperLogGamma keep
 * the same values, 100 and 120, as in ExtendedVideoTypes.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;
using Emby.Media.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum ExtendedVideoSubtypes
    {
        /// <summary>
        /// Zero is the default for any unassigned field of this type, so an unset value reads as
        /// None.
        /// </summary>
        None = 0,

        [Description("HDR 10")]
        Hdr10 = 100,

        /// <summary>
        /// 11000 is ExtendedVideoTypes.Hdr10Plus (110) times 100, so unlike Hdr10 and HyperLogGamma
        /// this member does not share its number with the broader enum.
        /// </summary>
        [Description("HDR 10+")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.Hdr10)]
        Hdr10Plus0 = 11000,

        [Description("HLG")]
        HyperLogGamma = 120,

        /// <summary>
        /// Each Dolby Vision value is 13000 plus ten times the major profile plus the minor digit.
        /// Profile 0 gives 13000 and Profile 7 gives 13000 + 70 = 13070.
        /// </summary>
        [Description("Profile 0")]
        [Details("Res: 1:1/4")]
        [VideoMediaType(VideoMediaTypes.h264)]
        [HdrBaseFormats(HdrBaseFormats.Sdr)]
        [BitDepth(8)]
        DoviProfile0 = 13000,

        [Description("Profile 1")]
        [Details("Res: 1:1")]
        [VideoMediaType(VideoMediaTypes.h264)]
        [HdrBaseFormats(HdrBaseFormats.None)]
        [BitDepth(8)]
        DoviProfile1 = 13010,

        [Description("Profile 2")]
        [Details("Res: 1:1/4")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.Sdr)]
        [BitDepth(8)]
        DoviProfile2 = 13020,

        [Description("Profile 3")]
        [Details("Res: 1:1")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.None)]
        [BitDepth(8)]
        DoviProfile3 = 13030,

        [Description("Profile 4")]
        [Details("Res: 1:1/4")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.Sdr)]
        [BitDepth(10)]
        DoviProfile4 = 13040,

        [Description("Profile 5")]
        [Details("No EL")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.None)]
        [BitDepth(10)]
        DoviProfile5 = 13050,

        [Description("Profile 6")]
        [Details("Res: 1:1/4")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.Hdr10)]
        [BitDepth(10)]
        DoviProfile6 = 13060,

        [Description("Profile 7")]
        [Details("1:1 or 1:1/4")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.None)]
        [BitDepth(10)]
        DoviProfile7 = 13070,

        /// <summary>
        /// The 8.x members put the minor number in the units digit, so 8.1 gives 13080 + 1 = 13081.
        /// A minor number of 10 would land on Profile 9's 13090.
        /// </summary>
        [Description("Profile 8.1")]
        [Details("No EL")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.Hdr10)]
        [BitDepth(10)]
        DoviProfile81 = 13081,

        [Description("Profile 8.2")]
        [Details("No EL")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.Sdr)]
        [BitDepth(10)]
        DoviProfile82 = 13082,

        [Description("Profile 8.3")]
        [Details("No EL")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.None)]
        [BitDepth(10)]
        DoviProfile83 = 13083,

        /// <summary>
        /// This is the only entry whose HDR base format is HyperLogGamma.
        /// </summary>
        [Description("Profile 8.4")]
        [Details("No EL")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.HyperLogGamma)]
        [BitDepth(10)]
        DoviProfile84 = 13084,

        [Description("Profile 8.5")]
        [Details("No EL")]
        [VideoMediaType(VideoMediaTypes.hevc)]
        [HdrBaseFormats(HdrBaseFormats.None)]
        [BitDepth(10)]
        DoviProfile85 = 13085,

        [Description("Profile 9")]
        [Details("No EL")]
        [VideoMediaType(VideoMediaTypes.h264)]
        [HdrBaseFormats(HdrBaseFormats.Sdr)]
        [BitDepth(8)]
        DoviProfile9 = 13090
    }
}

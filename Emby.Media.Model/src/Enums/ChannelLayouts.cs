/*
 * Enumerates audio channel layouts. Each member has a ChannelCount attribute giving its number of
 * channels and one or more Aliases holding the layout's text names. Standard layouts take explicit
 * values 1 to 40, and four special layouts named by their channel list sit apart at 10001 to
 * 10004. No member has value 0, so a default or uninitialised ChannelLayouts matches no named
 * layout.
 */
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum ChannelLayouts
    {
        [ChannelCount(1)]
        [Aliases("mono")]
        LayoutMono = 1,

        [ChannelCount(2)]
        [Aliases("stereo")]
        LayoutStereo = 2,

        /// <summary>
        /// ChannelCount 3 is shared by 2.1, 3.0 and 3.0(back), so a channel count alone cannot pick
        /// the layout.
        /// </summary>
        [ChannelCount(3)]
        [Aliases("2.1")]
        Layout2Point1 = 3,

        [ChannelCount(3)]
        [Aliases("3.0")]
        LayoutSurround = 4,

        /// <summary>
        /// Member name and alias differ in form here: Layout21 is the "3.0(back)" layout, and
        /// Layout22 below is "quad(side)". The alias, not the name, gives the layout's text form.
        /// </summary>
        [ChannelCount(3)]
        [Aliases("3.0(back)")]
        Layout21 = 5,

        [ChannelCount(4)]
        [Aliases("4.0")]
        Layout4Point0 = 6,

        [ChannelCount(4)]
        [Aliases("quad")]
        LayoutQuad = 7,

        [ChannelCount(4)]
        [Aliases("quad(side)")]
        Layout22 = 8,

        [ChannelCount(4)]
        [Aliases("3.1")]
        Layout3Point1 = 9,

        /// <summary>
        /// The bare alias "5.0" maps to this back variant, while the side variant Layout5Point0
        /// answers only to "5.0(side)". The 5.1 pair below follows the same split.
        /// </summary>
        [ChannelCount(5)]
        [Aliases("5.0", "5.0(back)")]
        Layout5Point0Back = 10,

        [ChannelCount(5)]
        [Aliases("5.0(side)")]
        Layout5Point0 = 11,

        [ChannelCount(5)]
        [Aliases("4.1")]
        Layout4Point1 = 12,

        [ChannelCount(6)]
        [Aliases("5.1", "5.1(back)")]
        Layout5Point1Back = 13,

        [ChannelCount(6)]
        [Aliases("5.1(side)")]
        Layout5Point1 = 14,

        [ChannelCount(6)]
        [Aliases("6.0")]
        Layout6Point0 = 15,

        [ChannelCount(6)]
        [Aliases("6.0(front)")]
        Layout6Point0Front = 16,

        [ChannelCount(6)]
        [Aliases("hexagonal")]
        LayoutHexagonal = 17,

        [ChannelCount(7)]
        [Aliases("6.1")]
        Layout6Point1 = 18,

        [ChannelCount(7)]
        [Aliases("6.1(back)")]
        Layout6Point1Back = 19,

        [ChannelCount(7)]
        [Aliases("6.1(front)")]
        Layout6Point1Front = 20,

        [ChannelCount(7)]
        [Aliases("7.0")]
        Layout7Point0 = 21,

        [ChannelCount(7)]
        [Aliases("7.0(front)")]
        Layout7Point0Front = 22,

        [ChannelCount(8)]
        [Aliases("7.1")]
        Layout7Point1 = 23,

        /// <summary>
        /// Layout7Point1WideBack carries alias "7.1(wide)" and Layout7Point1Wide carries
        /// "7.1(wide-side)", so the name suffixes do not match the alias wording.
        /// </summary>
        [ChannelCount(8)]
        [Aliases("7.1(wide)")]
        Layout7Point1WideBack = 24,

        [ChannelCount(8)]
        [Aliases("7.1(wide-side)")]
        Layout7Point1Wide = 25,

        [ChannelCount(8)]
        [Aliases("octagonal")]
        LayoutOctagonal = 26,

        [ChannelCount(16)]
        [Aliases("hexadecagonal")]
        LayoutHexadecagonal = 27,

        /// <summary>
        /// A two-channel layout separate from LayoutStereo, reached only through the "downmix"
        /// alias.
        /// </summary>
        [ChannelCount(2)]
        [Aliases("downmix")]
        LayoutStereoDownmix = 28,

        /// <summary>
        /// Height layouts count every number in the name: "3.1.2" is 3 + 1 + 2 = 6 channels, and
        /// "5.1.4" below is 5 + 1 + 4 = 10.
        /// </summary>
        [ChannelCount(6)]
        [Aliases("3.1.2")]
        Layout3Point1Point2 = 29,

        [ChannelCount(8)]
        [Aliases("5.1.2")]
        Layout5Point1Point2 = 30,

        [ChannelCount(8)]
        [Aliases("5.1.2(back)")]
        Layout5Point1Point2Back = 31,

        [ChannelCount(8)]
        [Aliases("cube")]
        LayoutCube = 32,

        [ChannelCount(10)]
        [Aliases("5.1.4")]
        Layout5Point1Point4Back = 33,

        [ChannelCount(10)]
        [Aliases("7.1.2")]
        Layout7Point1Point2 = 34,

        [ChannelCount(12)]
        [Aliases("7.1.4")]
        Layout7Point1Point4Back = 35,

        [ChannelCount(12)]
        [Aliases("7.2.3")]
        Layout7Point2Point3 = 36,

        [ChannelCount(14)]
        [Aliases("9.1.4")]
        Layout9Point1Point4Back = 37,

        [ChannelCount(16)]
        [Aliases("9.1.6")]
        Layout9Point1Point6 = 38,

        [ChannelCount(2)]
        [Aliases("binaural")]
        LayoutBinaural = 39,

        /// <summary>
        /// 22.2 counts 22 + 2 = 24 channels, the largest ChannelCount in the enum.
        /// </summary>
        [ChannelCount(24)]
        [Aliases("22.2")]
        Layout22Point2 = 40,

        /// <summary>
        /// Special layouts jump to 10001, leaving the standard range 1 to 40 untouched.
        /// ChannelCount equals the number of speakers named in the alias: FC+LFE gives 2, and
        /// FL+FR+LFE+BC gives 4.
        /// </summary>
        [ChannelCount(2)]
        [Aliases("2 channels (FC+LFE)")]
        LayoutSpecial1 = 10001,

        [ChannelCount(4)]
        [Aliases("4 channels (FL+FR+LFE+BC)")]
        LayoutSpecial2 = 10002,

        [ChannelCount(5)]
        [Aliases("5 channels (FL+FR+LFE+SL+SR)")]
        LayoutSpecial3 = 10003,

        [ChannelCount(5)]
        [Aliases("5 channels (FL+FR+LFE+BL+BR)")]
        LayoutSpecial4 = 10004
    }

}

/*
 * Enumerates four VP8 profiles numbered 0 to 3. Each is tagged with a display description and an
 * ordinal, and only profile 0 carries details text.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum Vp8Profiles
    {
        [Description("Profile 0")]
        [Ordinal(10)]
        [Details("For non-zero values the encoder increasingly optimizes for reduced complexity playback on low powered devices at the expense of encode quality. For example using 1 tells the encoder only to use only bi-linear sub pixel filtering and a simplified loop filter. In general most users will want to set a value of 0 or ignore this parameter unless they are encoding high resolution content and require playback on very low power devices.")]
        Vp8Profile0 = 0,

        /// <summary>
        /// Ordinals fall as the value rises, from 10 for profile 0 down to 7 for profile 3.
        /// </summary>
        [Description("Profile 1")]
        [Ordinal(9)]
        Vp8Profile1 = 1,

        [Description("Profile 2")]
        [Ordinal(8)]
        Vp8Profile2 = 2,

        [Description("Profile 3")]
        [Ordinal(7)]
        Vp8Profile3 = 3
    }
}

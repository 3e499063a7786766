/*
 * Lists encoder speed presets from ultrafast to placebo, ordered by Ordinals 1 to 9 with placebo
 * set apart at 20.
 */
using MediaBrowser.Model.Attributes;
using System.ComponentModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    /// <summary>
    /// Preset for <see cref="HevcProfiles"/>
    /// </summary>
    public enum HevcPresets
    {
        /// <summary>
        /// Members have no explicit values, so ultrafast is 0 and placebo is 9. Names are
        /// lowercase, so ToString() gives the lowercase word while Description holds the
        /// capitalised one.
        /// </summary>
        [Ordinal(1)]
        [Description("Ultrafast")]
        ultrafast,

        [Ordinal(2)]
        [Description("Superfast")]
        superfast,

        [Ordinal(3)]
        [Description("Veryfast")]
        veryfast,

        [Ordinal(4)]
        [Description("Faster")]
        faster,

        [Ordinal(5)]
        [Description("Fast")]
        fast,

        [Ordinal(6)]
        [Description("Medium")]
        medium,

        [Ordinal(7)]
        [Description("Slow")]
        slow,

        [Ordinal(8)]
        [Description("Slower")]
        slower,

        [Ordinal(9)]
        [Description("Veryslow")]
        veryslow,

        [Ordinal(20)]
        [Description("Placebo")]
        placebo,
    }
}

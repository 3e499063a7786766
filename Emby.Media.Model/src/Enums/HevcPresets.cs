/*
 * Lists encoder speed presets from fastest to slowest, each with only a sort key and a display
 * label. With no Value or Aliases attached, the lowercase member name is the only machine-readable
 * form.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum HevcPresets
    {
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

        /// <summary>
        /// Placebo's Ordinal jumps from 9 to 20 instead of continuing the sequence.
        /// </summary>
        [Ordinal(20)]
        [Description("Placebo")]
        placebo
    }
}

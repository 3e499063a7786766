/*
 * Lists nine AVC encoder speed presets from ultrafast to veryslow. Each has an Ordinal and a
 * capitalized Description label.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    /// <summary>
    /// Member names are lowercase, so ToString() yields lowercase text, while Description holds the
    /// capitalized form. Ordinals run 1 to 9, one above the implicit underlying values 0 to 8.
    /// </summary>
    public enum AvcPresets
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
    }
}

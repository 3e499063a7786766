/*
 * Lists nine AVC presets, ultrafast to veryslow, with explicit numbers 0 to 8. Each Ordinal is the
 * number plus one, and ToString() returns the lowercase member names, not the capitalized
 * Descriptions.
 */
using MediaBrowser.Model.Attributes;
using System.ComponentModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum AvcPresets
    {
        [Ordinal(1)]
        [Description("Ultrafast")]
        ultrafast = 0,
        [Ordinal(2)]
        [Description("Superfast")]
        superfast = 1,
        [Ordinal(3)]
        [Description("Veryfast")]
        veryfast = 2,
        [Ordinal(4)]
        [Description("Faster")]
        faster = 3,
        [Ordinal(5)]
        [Description("Fast")]
        fast = 4,
        [Ordinal(6)]
        [Description("Medium")]
        medium = 5,
        [Ordinal(7)]
        [Description("Slow")]
        slow = 6,
        [Ordinal(8)]
        [Description("Slower")]
        slower = 7,
        [Ordinal(9)]
        [Description("Veryslow")]
        veryslow = 8
    }
}

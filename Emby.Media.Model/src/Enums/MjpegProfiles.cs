/*
 * Lists MJPEG coding profiles, each with a display label, aliases, a sort key in declaration order
 * and a Details explanation. No Value attribute is given.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum MjpegProfiles
    {
        [Description("Baseline")]
        [Aliases("baseline")]
        [Ordinal(10)]
        [Details("Huffman coded baseline DCT — the most common JPEG/MJPEG profile.")]
        MjpegProfileBaseline,

        [Description("Sequential")]
        [Aliases("sequential")]
        [Ordinal(20)]
        [Details("Huffman coded extended sequential DCT.")]
        MjpegProfileSequential,

        [Description("Progressive")]
        [Aliases("progressive")]
        [Ordinal(30)]
        [Details("Huffman coded progressive DCT.")]
        MjpegProfileProgressive,

        [Description("Lossless")]
        [Aliases("lossless")]
        [Ordinal(40)]
        [Details("Huffman coded lossless encoding.")]
        MjpegProfileLossless,

        /// <summary>
        /// JPEG LS is the only member with two aliases, one spelled with a space and one with an
        /// underscore. The other members each use the lowercase form of their label.
        /// </summary>
        [Description("JPEG LS")]
        [Aliases("JPEG LS", "jpeg_ls")]
        [Ordinal(50)]
        [Details("JPEG-LS near-lossless encoding.")]
        MjpegProfileJpegLs,
    }
}

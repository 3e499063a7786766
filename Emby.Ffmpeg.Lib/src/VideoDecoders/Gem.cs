/*
 * Describes one video decoder, keyed "gem", to VideoDecoderBase. It passes a fixed key and
 * description, DR1 general caps, no threading caps, and empty device and pixel-format lists. It
 * also passes a static option collection that every instance shares.
 */
using System.Collections.Generic;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    //
    // Summary:
    //     GEM Raster image (gem) (decoders: gem )
    [System.Serializable]
    public sealed class gem : Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase
    {
        /// <summary>
        /// The key and description are written again as literals in the base call, so change them
        /// there too.
        /// </summary>
        private const string ConstKey = "gem";

        private const string ConstDescription = "GEM Raster image";

        /// <summary>
        /// The constructor passes DR1 and None as literal Nullable values, so keep these constants
        /// equal to them.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.GeneralCaps ConstGeneralCaps = Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1;

        private const Emby.Ffmpeg.Model.Enums.ThreadingCaps ConstThreadingCaps = Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;

        /// <summary>
        /// Both static arrays have length zero, not null, so each instance passes the same empty
        /// sequences.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Enums.HardwareDevice[] ConstHwDevices = new Emby.Ffmpeg.Model.Enums.HardwareDevice[0];

        private static readonly Emby.Media.Model.Types.PixelFormat[] ConstPixelFormats = new Emby.Media.Model.Types.PixelFormat[0];

        //
        // Summary:
        //     Options that can be applied to this decoder (null options allowed)
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();

        /// <summary>
        /// Every instance passes the same static OptionDefinitions, which this class never fills.
        /// </summary>
        public gem()
            : base("gem", "GEM Raster image", new System.Nullable<Emby.Ffmpeg.Model.Enums.GeneralCaps>(Emby.Ffmpeg.Model.Enums.GeneralCaps.DR1), new System.Nullable<Emby.Ffmpeg.Model.Enums.ThreadingCaps>(Emby.Ffmpeg.Model.Enums.ThreadingCaps.None), (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Enums.HardwareDevice>)ConstHwDevices, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Types.PixelFormat>)ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}

/*
 * Describes the MPEG-1 video decoder under the key mpegvideo. Its constants are handed to
 * VideoDecoderBase by the parameterless constructor, with an option collection that starts empty.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    // ReSharper disable once InconsistentNaming
    [System.Serializable]
    public sealed class mpegvideo : VideoDecoderBase
    {
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        //
        // video decoder: 'mpegvideo'
        //  - type: video
        //  - general-capabilities
        //   . draw-horiz-band
        //   . dr1
        //   . delay
        //   . truncated
        //  - threading-capabilities
        //   . slice
        //  - options:
        //

        private const string ConstKey = "mpegvideo";
        private const string ConstDescription = "MPEG-1 video";
        /// <summary>
        /// Same four-flag set as the mpeg4 decoder, but threading below is Slice rather than Frame.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Truncated;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;
        /// <summary>
        /// Both arrays are empty, not null, so no hardware device or pixel format is declared for
        /// this decoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        public mpegvideo()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats,
                OptionDefinitions)
        {
        }
    }
}

/*
 * Describes the Microsoft MPEG-4 part 2 version 3 decoder under the key msmpeg4. The parameterless
 * constructor hands its constants to VideoDecoderBase; the option collection starts empty, and the
 * only pixel format listed is yuv420p.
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
    public sealed class msmpeg4 : VideoDecoderBase
    {
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        //
        // video decoder: 'msmpeg4'
        //  - type: video
        //  - general-capabilities
        //   . draw-horiz-band
        //   . dr1
        //  - supported-pixel-formats
        //   . 'yuv420p'
        //  - options:
        //

        private const string ConstKey = "msmpeg4";
        private const string ConstDescription = "MPEG-4 part 2 Microsoft variant version 3";
        /// <summary>
        /// Two flags combined with OR; unlike mpeg4, Delay and Truncated are absent.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.DR1;
        /// <summary>
        /// No threading capability is declared.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        /// <summary>
        /// A single entry, with byte order left unspecified; no hardware device is listed.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified) };

        public msmpeg4()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats,
                OptionDefinitions)
        {
        }
    }
}

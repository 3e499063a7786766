/*
 * Describes the msp2 video decoder, version 2 of Microsoft Paint, as constants. The parameterless
 * constructor passes them to VideoDecoderBase along with empty device, format and option lists.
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
    public sealed class msp2 : VideoDecoderBase
    {
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        //
        // video decoder: 'msp2'
        //  - type: video
        //  - general-capabilities
        //   . dr1
        //  - options:
        //

        private const string ConstKey = "msp2";
        private const string ConstDescription = "Microsoft Paint (MSP) version 2";
        /// <summary>
        /// Only DR1 is set, and no threading capability is declared below.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Static empty arrays that all instances share; neither lists a hardware device or pixel
        /// format.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        public msp2()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats,
                OptionDefinitions)
        {
        }
    }
}

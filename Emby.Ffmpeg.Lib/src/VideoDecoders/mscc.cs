/*
 * Describes the mscc video decoder. The parameterless constructor sends its key, description and
 * capability constants to VideoDecoderBase, along with empty device, format and option lists.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [System.Serializable]
    public sealed class mscc : VideoDecoderBase
    {
        /// <summary>
        /// Static and shared by every instance; it starts empty, and this class adds nothing to it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        //
        // video decoder: 'mscc'
        //  - type: video
        //  - general-capabilities
        //   . dr1
        //  - options:
        //

        private const string ConstKey = "mscc";
        private const string ConstDescription = "Mandsoft Screen Capture Codec";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        /// <summary>
        /// No frame or slice threading is declared.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };

        public mscc()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats,
                OptionDefinitions)
        {
        }
    }
}

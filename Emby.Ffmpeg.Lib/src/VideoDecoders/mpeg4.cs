/*
 * Describes the mpeg4 video decoder as fixed data: a key, a description, a capability flag set,
 * frame threading, one hardware device and two pixel formats, all held in constants and static
 * arrays. The parameterless constructor hands these to the VideoDecoderBase constructor, together
 * with a static option collection that starts empty, so every instance carries the same values.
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
    public sealed class mpeg4 : VideoDecoderBase
    {
        /// <summary>
        /// Created once for the type and passed to each instance. Nothing in this class adds
        /// entries to it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        //
        // video decoder: 'mpeg4'
        //  - type: video
        //  - general-capabilities
        //   . draw-horiz-band
        //   . dr1
        //   . delay
        //   . truncated
        //  - threading-capabilities
        //   . frame
        //  - supported-hw-devices
        //   . 'CUDA'
        //  - supported-pixel-formats
        //   . 'cuda'
        //   . 'yuv420p'
        //  - options:
        //

        private const string ConstKey = "mpeg4";
        private const string ConstDescription = "MPEG-4 part 2";
        /// <summary>
        /// The flags are combined with bitwise OR, so this one value carries four capabilities at
        /// once.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Truncated;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Cuda };
        private static readonly PixelFormat[] ConstPixelFormats =
        {
            new PixelFormat(ColorFormats.cuda, Endian.Unspecified),
            new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified)
        };

        public mpeg4()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats,
                OptionDefinitions)
        {
        }
    }
}

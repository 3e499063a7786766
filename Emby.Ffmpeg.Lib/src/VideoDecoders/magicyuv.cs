/*
 * Describes the MagicYUV decoder, key "magicyuv", forwarding its constants to VideoDecoderBase; it
 * declares no devices, pixel formats or options.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// MagicYUV video
    /// </summary>
    [Serializable]
    public sealed class magicyuv : VideoDecoderBase
    {
        #pragma warning disable IDE1006

        private const string ConstKey = "magicyuv";
        private const string ConstDescription = "MagicYUV video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.OtherThreads;
        /// <summary>
        /// Combines the Frame and Slice flags with a bitwise OR, so both threading modes are
        /// declared.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame | ThreadingCaps.Slice;
        private static readonly HardwareDevice[] ConstHwDevices = { };

        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// Empty option collection, created once and shared by all instances.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #pragma warning restore IDE1006

        /// <summary>
        /// Initializes a new instance of the <see cref="magicyuv"/> class.
        /// </summary>
        public magicyuv()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}

/*
 * Registers the "bintext" video decoder by handing a fixed key, description, capability flags and
 * empty device and pixel-format lists to the VideoDecoderBase constructor.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class bintext : VideoDecoderBase
    {
        private const string ConstKey = "bintext";
        private const string ConstDescription = "Binary text";
        /// <summary>
        /// Only DR1 is set among the general capabilities; threading is declared as None.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Static readonly because C# const cannot hold arrays; the empty array declares no
        /// hardware devices.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] { };

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] { };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public bintext()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}

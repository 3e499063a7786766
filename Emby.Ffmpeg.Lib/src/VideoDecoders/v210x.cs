using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class v210x : VideoDecoderBase
    {
        private const string ConstKey = "v210x";

        private const string ConstDescription = "Uncompressed 4:2:2 10-bit";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];

        /// <summary>
        /// An empty static collection shared by all instances; nothing is ever added to it in this
        /// class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public v210x()
            : base("v210x", "Uncompressed 4:2:2 10-bit", GeneralCaps.FrameThreads, ThreadingCaps.None, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}

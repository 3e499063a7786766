using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class v308 : VideoDecoderBase
    {
        private const string ConstKey = "v308";

        private const string ConstDescription = "Uncompressed packed 4:4:4";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;

        /// <summary>
        /// No threading capability is declared, although GeneralCaps still carries FrameThreads;
        /// the constructor passes both values inline.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public v308()
            : base("v308", "Uncompressed packed 4:4:4", GeneralCaps.FrameThreads, ThreadingCaps.None, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}

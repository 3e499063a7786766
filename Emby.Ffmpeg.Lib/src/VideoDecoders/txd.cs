using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class txd : VideoDecoderBase
    {
        private const string ConstKey = "txd";

        private const string ConstDescription = "Renderware TXD (TeXture Dictionary) image";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];

        /// <summary>
        /// Stays empty, since no option definitions are added, and the single static collection is
        /// shared by every instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public txd()
            : base("txd", "Renderware TXD (TeXture Dictionary) image", GeneralCaps.FrameThreads, ThreadingCaps.None, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}

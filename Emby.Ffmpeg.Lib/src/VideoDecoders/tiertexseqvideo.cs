using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class tiertexseqvideo : VideoDecoderBase
    {
        private const string ConstKey = "tiertexseqvideo";

        private const string ConstDescription = "Tiertex Limited SEQ video";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];

        /// <summary>
        /// This collection is static and empty, so every instance passes the same option collection
        /// to the base; this decoder declares no options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public tiertexseqvideo()
            : base("tiertexseqvideo", "Tiertex Limited SEQ video", GeneralCaps.FrameThreads, ThreadingCaps.None, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}

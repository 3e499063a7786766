/*
 * Registers the "ffv1" video decoder with VideoDecoderBase using constant metadata only: the DR1
 * and FrameThreads general capabilities, both slice and frame threading, and empty
 * hardware-device, pixel-format and option lists.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;


namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class ffv1 : VideoDecoderBase
    {
        private const string ConstKey = "ffv1";
        private const string ConstDescription = "FFmpeg video codec #1";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.FrameThreads;
        /// <summary>
        /// Declares both threading kinds, alongside the FrameThreads flag in the general
        /// capabilities above.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice | ThreadingCaps.Frame;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        
        public ffv1() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}

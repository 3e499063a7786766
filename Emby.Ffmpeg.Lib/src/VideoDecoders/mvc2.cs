/*
 * Gives VideoDecoderBase the fixed description of the "mvc2" decoder. It mirrors the mvc1 entry
 * except for its key and description text.
 */
using System;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    [Serializable]
    public sealed class mvc2 : VideoDecoderBase
    {
        private const string ConstKey = "mvc2";
        private const string ConstDescription = "Silicon Graphics Motion Video Compressor 2";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
        private static readonly PixelFormat[] ConstPixelFormats = Array.Empty<PixelFormat>();

        /// <summary>
        /// Starts empty and is shared by all instances of this class through the constructor call
        /// below, so this decoder exposes no option definitions unless some are added here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public mvc2() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
            ConstPixelFormats, OptionDefinitions)
        {

        }
    }
}

/*
 * Declares the "escape130" video decoder by forwarding constant metadata to VideoDecoderBase: its
 * key, its description, the DR1 capability flag, no threading support, and empty device,
 * pixel-format and option collections.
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
    public sealed class escape130 : VideoDecoderBase
    {
        private const string ConstKey = "escape130";
        private const string ConstDescription = "Escape 130";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly HardwareDevice[] ConstHwDevices = { };
        private static readonly PixelFormat[] ConstPixelFormats = { };
        /// <summary>
        /// Initialized inline and never filled, unlike the decoders in this document that build
        /// their options in a static constructor, so no options are exposed.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        
        public escape130() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
    }
}

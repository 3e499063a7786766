#pragma warning disable CS1591
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Name: 8bps. Description: QuickTime 8BPS video. General capabilities: DR1. Threading capabilities: none. Supported hardware devices: none. Supported pixel formats: none.
    /// </summary>
    [Serializable]
    public sealed class QuickTime8BpsDecoder : VideoDecoderBase
    {
        /// <summary>
        /// 8bps starts with a digit, so it cannot serve as the class name. Keep this string exactly
        /// as the decoder's name.
        /// </summary>
        private const string ConstKey = "8bps";
        private const string ConstDescription = "QuickTime 8BPS video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The empty arrays below are initialized before any instance is built, so the base never
        /// receives null.
        /// </summary>
        public QuickTime8BpsDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Gets the supported hardware devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] {  };

        /// <summary>
        /// Gets the supported pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] {  };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
#pragma warning restore CS1591

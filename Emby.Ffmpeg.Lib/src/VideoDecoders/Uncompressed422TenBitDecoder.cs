#pragma warning disable CS1591
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Name: 012v. Description: Uncompressed 4:2:2 10-bit. General capabilities: DR1. Threading capabilities: none. Supported hardware devices: none. Supported pixel formats: none.
    /// </summary>
    [Serializable]
    public sealed class Uncompressed422TenBitDecoder : VideoDecoderBase
    {
        /// <summary>
        /// 012v starts with a digit, which no C# identifier may, so the class name differs from the
        /// key. This string is what names the decoder.
        /// </summary>
        private const string ConstKey = "012v";
        private const string ConstDescription = "Uncompressed 4:2:2 10-bit";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The static arrays are set up before any instance is built, so they are never null here.
        /// </summary>
        public Uncompressed422TenBitDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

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

#pragma warning disable CS1591
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Name: zmbv. Description: Zip Motion Blocks Video. General capabilities: DR1. Threading capabilities: none. Supported hardware devices: none. Supported pixel formats: none.
    /// </summary>
    [Serializable]
    public sealed class ZmbvDecoder : VideoDecoderBase
    {
        private const string ConstKey = "zmbv";
        private const string ConstDescription = "Zip Motion Blocks Video";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Static initializers run before this constructor, so the arrays declared further down are
        /// already set when they reach the base.
        /// </summary>
        public ZmbvDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Gets the supported hardware devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] {  };

        /// <summary>
        /// Gets the supported pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] {  };

        /// <summary>
        /// An empty definition set: zmbv exposes no settings, and all instances share this static
        /// collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
#pragma warning restore CS1591

#pragma warning disable CS1591
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Name: 4xm. Description: 4X Movie. General capabilities: DR1. Threading capabilities: none. Supported hardware devices: none. Supported pixel formats: none.
    /// </summary>
    [Serializable]
    public sealed class MovieFourXDecoder : VideoDecoderBase
    {
        /// <summary>
        /// 4xm begins with a digit and cannot be a class name, so this key string alone identifies
        /// the decoder.
        /// </summary>
        private const string ConstKey = "4xm";
        private const string ConstDescription = "4X Movie";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Static initializers run before this constructor, so the arrays declared below it are
        /// already set.
        /// </summary>
        public MovieFourXDecoder() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

        /// <summary>
        /// Gets the supported hardware devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] {  };

        /// <summary>
        /// Gets the supported pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[] {  };

        /// <summary>
        /// No options are defined.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
#pragma warning restore CS1591

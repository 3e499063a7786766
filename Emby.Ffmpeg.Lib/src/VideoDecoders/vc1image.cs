using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Class vc1image.
    /// </summary>
    [Serializable]
    public sealed class vc1image : VideoDecoderBase
    {
        /// <summary>
        /// The const hw devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        /// <summary>
        /// The const pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.yuv420p, Endian.LittleEndian) };

        /// <summary>
        /// The const key
        /// </summary>
        private const string ConstKey = "vc1image";
        /// <summary>
        /// The const description
        /// </summary>
        private const string ConstDescription = "Windows Media Video 9 Image v2";
        /// <summary>
        /// The const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        /// <summary>
        /// The const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="vc1image"/> class.
        /// </summary>
        public vc1image() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }
}

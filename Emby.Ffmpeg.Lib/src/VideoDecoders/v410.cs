using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Class v410.
    /// </summary>
    [Serializable]
    public sealed class v410 : VideoDecoderBase
    {
        /// <summary>
        /// The const hw devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { };
        /// <summary>
        /// The const pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { };

        /// <summary>
        /// The const key
        /// </summary>
        private const string ConstKey = "v410";
        /// <summary>
        /// The const description
        /// </summary>
        private const string ConstDescription = "Uncompressed 4:4:4 10-bit";
        /// <summary>
        /// The const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.None;
        /// <summary>
        /// The const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame | ThreadingCaps.Slice;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="v410"/> class.
        /// </summary>
        public v410() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }
}

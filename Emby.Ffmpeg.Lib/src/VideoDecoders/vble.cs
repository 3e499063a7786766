using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Class vble.
    /// </summary>
    [Serializable]
    public sealed class vble : VideoDecoderBase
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
        private const string ConstKey = "vble";
        /// <summary>
        /// The const description
        /// </summary>
        private const string ConstDescription = "VBLE Lossless Codec";
        /// <summary>
        /// The const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.None;
        /// <summary>
        /// The const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="vble"/> class.
        /// </summary>
        public vble() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }
}

using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Class v408.
    /// </summary>
    [Serializable]
    public sealed class v408 : VideoDecoderBase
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
        private const string ConstKey = "v408";
        /// <summary>
        /// The const description
        /// </summary>
        private const string ConstDescription = "Uncompressed packed QT 4:4:4:4";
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
        /// Initializes a new instance of the <see cref="v408"/> class.
        /// </summary>
        public v408() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }
}

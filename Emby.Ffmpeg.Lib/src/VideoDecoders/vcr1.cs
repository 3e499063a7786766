using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Class vcr1.
    /// </summary>
    [Serializable]
    public sealed class vcr1 : VideoDecoderBase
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
        private const string ConstKey = "vcr1";
        /// <summary>
        /// The const description
        /// </summary>
        private const string ConstDescription = "ATI VCR1";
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
        /// Initializes a new instance of the <see cref="vcr1"/> class.
        /// </summary>
        public vcr1() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }
}

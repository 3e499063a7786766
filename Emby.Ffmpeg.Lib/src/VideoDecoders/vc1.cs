using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Class vc1.
    /// </summary>
    [Serializable]
    public sealed class vc1 : VideoDecoderBase
    {
        /// <summary>
        /// The sets of enabled hardware accelerations by decoder.
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Cuda, HardwareDevice.Qsv };
        /// <summary>
        /// The sets of recognized pixel formats by decoder.
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats = { new PixelFormat(ColorFormats.yuv420p, Endian.LittleEndian), new PixelFormat(ColorFormats.nv12, Endian.LittleEndian), new PixelFormat(ColorFormats.qsv, Endian.Unspecified), new PixelFormat(ColorFormats.cuda, Endian.Unspecified) };

        /// <summary>
        /// The const key
        /// </summary>
        private const string ConstKey = "vc1";
        /// <summary>
        /// The const description
        /// </summary>
        private const string ConstDescription = "SMPTE VC-1";
        /// <summary>
        /// The const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay;
        /// <summary>
        /// The const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="vc1"/> class.
        /// </summary>
        public vc1() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }
    }
}

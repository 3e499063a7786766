using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Class r10k.
    /// </summary>
    [Serializable]
    public sealed class r10k : VideoEncoderBase
    {
        /// <summary>
        /// Os the m_ const key
        /// </summary>
        private const string ConstKey = "r10k";

        /// <summary>
        /// Os the m_ const description
        /// </summary>
        private const string ConstDescription = "AJA Kona 10-bit RGB Codec";

        /// <summary>
        /// Os the m_ const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Experimental;

        /// <summary>
        /// Os the m_ const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Os the m_ const hw devices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Os the m_ const pixel formats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
        new PixelFormat(ColorFormats.gbrp10, Endian.LittleEndian)            };

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #region Properties

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="r10k"/> class.
        /// </summary>
        public r10k() : base(ConstKey,
            ConstDescription,
            ConstGeneralCaps,
            ConstThreadingCaps,
            ConstHwDevices,
            ConstPixelFormats,
            OptionDefinitions)
        {
        }
    }
}

using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Class qoi.
    /// </summary>
    [Serializable]
    public sealed class qoi : VideoEncoderBase
    {
        /// <summary>
        /// Os the m_ const key
        /// </summary>
        private const string ConstKey = "qoi";

        /// <summary>
        /// Os the m_ const description
        /// </summary>
        private const string ConstDescription = "QOI (Quite OK Image format) image";

        /// <summary>
        /// Os the m_ const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        /// <summary>
        /// Os the m_ const threading caps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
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
        new PixelFormat(ColorFormats.rgba, Endian.Unspecified),
        new PixelFormat(ColorFormats.rgb24, Endian.Unspecified)            };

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
        /// Initializes a new instance of the <see cref="qoi"/> class.
        /// </summary>
        public qoi() : base(ConstKey,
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

using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
    /// <summary>
    /// Class qtrle.
    /// </summary>
    [Serializable]
    public sealed class qtrle : VideoEncoderBase
    {
        /// <summary>
        /// Os the m_ const key
        /// </summary>
        private const string ConstKey = "qtrle";

        /// <summary>
        /// Os the m_ const description
        /// </summary>
        private const string ConstDescription = "QuickTime Animation (RLE) video";

        /// <summary>
        /// Os the m_ const general caps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;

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
        new PixelFormat(ColorFormats.gray, Endian.Unspecified),
        new PixelFormat(ColorFormats.rgb555, Endian.BigEndian),
        new PixelFormat(ColorFormats.rgb24, Endian.Unspecified),
        new PixelFormat(ColorFormats.argb, Endian.Unspecified)
        };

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
        /// Initializes a new instance of the <see cref="qtrle"/> class.
        /// </summary>
        public qtrle() : base(ConstKey,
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

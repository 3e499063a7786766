using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Defines the <see cref="sgirle" />
    /// </summary>
    [Serializable]
    public sealed class sgirle : VideoDecoderBase
    {
        #region Fields

        /// <summary>
        /// Defines the ConstKey
        /// </summary>
        private const string ConstKey = "sgirle";

        /// <summary>
        /// Defines the ConstDescription
        /// </summary>
        private const string ConstDescription = "Silicon Graphics RLE 8-bit video";

        /// <summary>
        /// Defines the ConstGeneralCaps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        /// <summary>
        /// Defines the ConstThreadingCaps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Defines the ConstHwDevices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();

        /// <summary>
        /// Defines the ConstPixelFormats
        /// </summary>
        private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats =
            Array.Empty<Media.Model.Types.PixelFormat>();

        /// <summary>
        /// Gets the OptionDefinitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="sgirle"/> class.
        /// </summary>
        public sgirle()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion
    }
}

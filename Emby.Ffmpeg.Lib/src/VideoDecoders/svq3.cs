using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    /// <summary>
    /// Defines the <see cref="svq3" />
    /// </summary>
    [Serializable]
    public sealed class svq3 : VideoDecoderBase
    {
        #region Fields

        /// <summary>
        /// Defines the ConstKey
        /// </summary>
        private const string ConstKey = "svq3";

        /// <summary>
        /// Defines the ConstDescription
        /// </summary>
        private const string ConstDescription =
            "Sorenson Vector Quantizer 3 / Sorenson Video 3 / SVQ3";

        /// <summary>
        /// Defines the ConstGeneralCaps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps =
            GeneralCaps.DR1 | GeneralCaps.Experimental | GeneralCaps.Delay;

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
        {
            new Media.Model.Types.PixelFormat(Media.Model.Enums.ColorFormats.yuvj420p, Media.Model.Enums.Endian.Unspecified)
        };

        /// <summary>
        /// Gets the OptionDefinitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="svq3"/> class.
        /// </summary>
        public svq3()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices,
                ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion
    }
}

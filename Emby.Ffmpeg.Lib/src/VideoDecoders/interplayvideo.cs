namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Defines the <see cref="interplayvideo" />
    /// </summary>
    [Serializable]
    public sealed class interplayvideo : VideoDecoderBase
    {
        #region Constantes

        /// <summary>
        /// Defines the ConstDescription
        /// </summary>
        private const string ConstDescription = "Interplay MVE video";

        /// <summary>
        /// Defines the ConstGeneralCaps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ParamChange;

        /// <summary>
        /// Defines the ConstHwDevices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Defines the ConstKey
        /// </summary>
        private const string ConstKey = "interplayvideo";

        /// <summary>
        /// Defines the ConstPixelFormats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
        };

        /// <summary>
        /// Defines the ConstThreadingCaps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="interplayvideo"/> class.
        /// </summary>
        public interplayvideo()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
        #endregion

        /// <summary>
        /// interplayvideo adds ParamChange to DR1 in its capability flags but still declares no
        /// options: this collection is empty. Static initializers complete before the constructor
        /// passes it to the base, so it is never null there. It is shared by every interplayvideo
        /// instance, so an added definition reaches all of them.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}

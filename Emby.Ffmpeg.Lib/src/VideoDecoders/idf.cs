namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Defines the <see cref="idf" />
    /// </summary>
    [Serializable]
    public sealed class idf : VideoDecoderBase
    {
        #region Constantes

        /// <summary>
        /// Defines the ConstDescription
        /// </summary>
        private const string ConstDescription = "iCEDraw text";

        /// <summary>
        /// Defines the ConstGeneralCaps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        /// <summary>
        /// Defines the ConstHwDevices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Defines the ConstKey
        /// </summary>
        private const string ConstKey = "idf";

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
        /// Initializes a new instance of the <see cref="idf"/> class.
        /// </summary>
        public idf()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
        #endregion

        /// <summary>
        /// The idf constructor hands this static collection to the base. Static initialization
        /// completes before the first instance is built, so its position after the constructor is
        /// harmless. The collection is empty, so no tunable options are declared. Any definition
        /// added here is shared by every idf instance, not copied per instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}

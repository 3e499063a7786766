namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Defines the <see cref="indeo2" />
    /// </summary>
    [Serializable]
    public sealed class indeo2 : VideoDecoderBase
    {
        #region Constantes

        /// <summary>
        /// Defines the ConstDescription
        /// </summary>
        private const string ConstDescription = "Intel Indeo 2";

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
        private const string ConstKey = "indeo2";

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
        /// Initializes a new instance of the <see cref="indeo2"/> class.
        /// </summary>
        public indeo2()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
        #endregion

        /// <summary>
        /// The indeo2 constructor passes this shared static collection to the base. Static
        /// initializers complete before any instance constructor runs, so declaring it after the
        /// constructor does not make it null there. It is empty, so no options are declared.
        /// Entries added later are seen by every indeo2 instance at once.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}

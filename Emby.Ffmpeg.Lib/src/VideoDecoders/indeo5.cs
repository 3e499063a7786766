namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Defines the <see cref="indeo5" />
    /// </summary>
    [Serializable]
    public sealed class indeo5 : VideoDecoderBase
    {
        #region Constantes

        /// <summary>
        /// Defines the ConstDescription
        /// </summary>
        private const string ConstDescription = "Intel Indeo Video Interactive 5";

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
        private const string ConstKey = "indeo5";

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
        /// Initializes a new instance of the <see cref="indeo5"/> class.
        /// </summary>
        public indeo5()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
        #endregion

        /// <summary>
        /// A single empty collection serves all indeo5 instances and is passed to the base by the
        /// constructor. Static initialization precedes any instance construction, so the base never
        /// sees null despite the declaration order. No options are declared. Adding one here would
        /// change the options reported by every indeo5 instance, not one.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}

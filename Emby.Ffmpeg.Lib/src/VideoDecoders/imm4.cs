namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Defines the <see cref="imm4" />
    /// </summary>
    [Serializable]
    public sealed class imm4 : VideoDecoderBase
    {
        #region Constantes

        /// <summary>
        /// Defines the ConstDescription
        /// </summary>
        private const string ConstDescription = "Infinity IMM4";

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
        private const string ConstKey = "imm4";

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
        /// Initializes a new instance of the <see cref="imm4"/> class.
        /// </summary>
        public imm4()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
        #endregion

        /// <summary>
        /// This empty collection is passed to the base by the imm4 constructor. Static
        /// initialization happens before the constructor body, so the base never sees null,
        /// whatever the declaration order. Because the property is static, every imm4 instance
        /// shares the same collection. An entry added here applies to all of them.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}

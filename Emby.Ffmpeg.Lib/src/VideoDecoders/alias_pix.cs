namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    using System;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Types;

    /// <summary>Defines the <see cref="alias_pix" />.</summary>
    [Serializable]
    public sealed class alias_pix : VideoDecoderBase
    {
        #region Properties

        /// <summary>Gets the option definitions.</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #endregion

        #region Fields

        /// <summary>Defines the ConstKey.</summary>
        private const string ConstKey = "alias_pix";

        /// <summary>Defines the ConstDescription.</summary>
        private const string ConstDescription = "Alias/Wavefront PIX image";

        /// <summary>Defines the ConstGeneralCaps.</summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

        /// <summary>Defines the ConstThreadingCaps.</summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>Defines the ConstHwDevices.</summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        /// <summary>Defines the ConstPixelFormats.</summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="alias_pix" /> class.</summary>
        public alias_pix()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion
    }
}

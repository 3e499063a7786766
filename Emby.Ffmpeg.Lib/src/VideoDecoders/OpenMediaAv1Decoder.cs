namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Types;

    /// <summary>Defines the <see cref="OpenMediaAv1Decoder" />.</summary>
    [Serializable]
    public sealed class OpenMediaAv1Decoder : VideoDecoderBase
    {
        #region Properties

        /// <summary>Gets the option definitions.</summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>Gets or sets the operating_point.</summary>
        [Description("Select an operating point of the scalable bitstream")]
        [DefaultValue(0)]
        public int? operating_point
        {
            // The option key comes from nameof, so renaming this property also renames the option
            // it reads and writes. The DefaultValue attribute of 0 assigns nothing itself; the
            // getter yields only what Options.Int holds under this key.
            get => Options.Int[nameof(operating_point)];
            // The setter writes under the same nameof key as the getter, so the pair stays in
            // step. A null value is passed through as given.
            set => Options.Int[nameof(operating_point)] = value;
        }
        #endregion

        #region Fields

        /// <summary>Defines the ConstFlags1.</summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;

        /// <summary>Defines the ConstKey.</summary>
        private const string ConstKey = "av1";

        /// <summary>Defines the ConstDescription.</summary>
        private const string ConstDescription = "Alliance for Open Media AV1";

        /// <summary>Defines the ConstGeneralCaps.</summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)2050;

        /// <summary>Defines the ConstThreadingCaps.</summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>Defines the ConstHwDevices.</summary>
        private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[0];

        /// <summary>Defines the ConstPixelFormats.</summary>
        private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[0];
        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="OpenMediaAv1Decoder" /> class.</summary>
        public OpenMediaAv1Decoder()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }

        #endregion
    }
}

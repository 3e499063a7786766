namespace Emby.Ffmpeg.Lib.VideoDecoders
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Decoders;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Defines the <see cref="jpeg2000" />
    /// </summary>
    [Serializable]
    public sealed class jpeg2000 : VideoDecoderBase
    {
        #region constante
        /// <summary>
        /// Defines the ConstKey
        /// </summary>
        private const string ConstKey = "jpeg2000";

        /// <summary>
        /// Defines the ConstDescription
        /// </summary>
        private const string ConstDescription = "JPEG 2000";

        /// <summary>
        /// Defines the ConstGeneralCaps
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.SliceThreads;

        /// <summary>
        /// Defines the ConstThreadingCaps
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame | ThreadingCaps.Slice;

        /// <summary>
        /// Defines the ConstHwDevices
        /// </summary>
        private static readonly HardwareDevice[] ConstHwDevices =
        {
        };

        /// <summary>
        /// Defines the ConstPixelFormats
        /// </summary>
        private static readonly PixelFormat[] ConstPixelFormats =
        {
        };
        #endregion

        #region Constantes

        /// <summary>
        /// Defines the ConstFlags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
        #endregion

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="jpeg2000"/> class.
        /// </summary>
        public jpeg2000()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
        {
        }
        #endregion

        #region Proprietés

        /// <summary>
        /// The key "lowres" must match the key used in the static constructor's definition. The
        /// description and default here should stay equal to the values given there.
        /// </summary>
        [Description("Lower the decoding resolution by a power of two")]
        [DefaultValue(0)]
        public int? lowres
        {
            get => Options.Int["lowres"];
            set => Options.Int["lowres"] = value;
        }

        /// <summary>
        /// Gets the OptionDefinitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        #endregion

        /// <summary>
        /// Runs once, before the first jpeg2000 is constructed, so the base constructor always
        /// receives the filled collection. A getter-only static property can be assigned only here
        /// or in its initializer.
        /// </summary>
        static jpeg2000()
        {
            OptionDefCollection definitions = new OptionDefCollection();
            // Default 0 matches DefaultValue above, and the trailing 0 and 33 bound the value. By
            // its description, n divides each dimension by 2^n: 1920x1080 at 2 gives 480x270. The
            // flags mark it as a decoding video option.
            definitions.Add(new OptionDefInt("lowres", "Lower the decoding resolution by a power of two", 0, ConstFlags1, 0, 33));

            // The collection is published only after the option is added, so no instance ever sees
            // it partly filled.
            OptionDefinitions = definitions;
        }
    }
}

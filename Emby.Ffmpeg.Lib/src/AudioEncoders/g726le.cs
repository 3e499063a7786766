using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    /// <summary>
    /// Class g726le.
    /// Implements the <see cref="AudioEncoderBase" />
    /// </summary>
    /// <seealso cref="AudioEncoderBase" />
    [Serializable]
    public sealed class g726le : AudioEncoderBase
    {
        #region Public Constructors

        /// <summary>
        /// The flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        /// <summary>
        /// Initializes a new instance of the <see cref="g726le"/> class.
        /// </summary>
        public g726le() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
            ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Private Fields

        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "g726le";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "G.726 little endian ADPCM ('right-justified')";

        /// <summary>
        /// The general capabilities
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.SmallLastFrame;

        /// <summary>
        /// The threading capabilities
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// The sample rates
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = {};

        /// <summary>
        /// The sample formats
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = {SampleFormats.S16};

        /// <summary>
        /// The channel layout
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("code_size", "Bits per code", 4, ConstFlags1, 2, 5)
        };
        
        /// <summary>
        /// Gets bits per code.
        /// </summary>
        /// <value>The code_size.</value>
        [Description("Bits per code")]
        [DefaultValue(4)]
        public int? code_size
        {
            // The key must match the name "code_size" in OptionDefinitions exactly, because that
            // entry supplies this value's range of 2 to 5 and its default of 4.
            get => Options.Int["code_size"];
            // Keep the DefaultValue attribute at 4, in step with the definition default. Values
            // below 2 or above 5 fall outside the declared range.
            set => Options.Int["code_size"] = value;
        }

        #endregion Public Properties
    }
}

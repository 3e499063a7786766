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
    /// Class libtwolame.
    /// Implements the <see cref="AudioEncoderBase" />
    /// </summary>
    /// <seealso cref="AudioEncoderBase" />
    [Serializable]
    public sealed class libtwolame : AudioEncoderBase
    {
        #region Public Constructors

        /// <summary>
        /// The flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.EncodingParam | AvOptionFlags.AudioParam;

        /// <summary>
        /// Initializes a new instance of the <see cref="libtwolame"/> class.
        /// </summary>
        public libtwolame() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
            ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Private Fields

        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "libtwolame";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "libtwolame MP2 (MPEG audio layer 2)";

        /// <summary>
        /// The general capabilities
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay;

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
        private static readonly SampleFormats[] ConstSampleFormats = {};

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
            new OptionDefInt("mode", "Mpeg Mode", (int)modeEnum.auto, ConstFlags1, new []{ -1, 0, 1, 2, 3}, Enum.GetName(typeof(modeEnum), modeEnum.auto), Enum.GetName(typeof(modeEnum), modeEnum.stereo), Enum.GetName(typeof(modeEnum), modeEnum.joint_stereo), Enum.GetName(typeof(modeEnum), modeEnum.dual_channel), Enum.GetName(typeof(modeEnum), modeEnum.mono) ),
            new OptionDefInt("psymodel", "Psychoacoustic Model",  3, ConstFlags1, -1, 4 ),
            new OptionDefInt("energy_levels", "Enable energy levels",  0, ConstFlags1, 0, 1 ),
            new OptionDefInt("error_protection", "Enable CRC error protection",  0, ConstFlags1, 0, 1 ),
            new OptionDefInt("copyright", "Set MPEG Audio Copyright flag",  0, ConstFlags1, 0, 2 ),
            new OptionDefInt("original", "Set MPEG Audio Original flag",  0, ConstFlags1, 0, 2 ),
            new OptionDefInt("verbosity", "Set library optput level (0-10)",  0, ConstFlags1, 0, 10 )
        };

        /// <summary>
        /// The modeEnum
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// The auto value
            /// </summary>
            [Description("The auto value")]
            auto = -1,
            /// <summary>
            /// The stereo value
            /// </summary>
            [Description("The stereo value")]
            stereo = 0,
            /// <summary>
            /// The joint_stereo value
            /// </summary>
            [Description("The joint_stereo value")]
            joint_stereo = 1,
            /// <summary>
            /// The dual_channel value
            /// </summary>
            [Description("The dual_channel value")]
            dual_channel = 2,
            /// <summary>
            /// The mono value
            /// </summary>
            [Description("The mono value")]
            mono = 3
        }
        /// <summary>
        /// Gets mpeg mode.
        /// </summary>
        /// <value>The mode.</value>
        [Description("Mpeg Mode")]
        [DefaultValue((int)modeEnum.auto)]
        public modeEnum? mode
        {
            // The option is stored as an int and cast to modeEnum without a check. The allowed
            // values run from -1 to 3: -1 is auto, which is the default, and 3 is mono.
            get => (modeEnum?) Options.Int["mode"];
            // Null is written as null. A non-null value is written as its underlying number; for
            // example, joint_stereo becomes 1.
            set => Options.Int["mode"] = (int?) value;
        }

        /// <summary>
        /// Gets psychoacoustic model.
        /// </summary>
        /// <value>The psymodel.</value>
        [Description("Psychoacoustic Model")]
        [DefaultValue(3)]
        public int? psymodel
        {
            // The range is -1 to 4 and the default is 3, so a negative value is accepted.
            get => Options.Int["psymodel"];
            set => Options.Int["psymodel"] = value;
        }

        /// <summary>
        /// Gets enable energy levels.
        /// </summary>
        /// <value>The energy_levels.</value>
        [Description("Enable energy levels")]
        [DefaultValue(0)]
        public int? energy_levels
        {
            // This is an integer flag of 0 or 1 with a default of 0.
            get => Options.Int["energy_levels"];
            set => Options.Int["energy_levels"] = value;
        }

        /// <summary>
        /// Gets enable crc error protection.
        /// </summary>
        /// <value>The error_protection.</value>
        [Description("Enable CRC error protection")]
        [DefaultValue(0)]
        public int? error_protection
        {
            // This is an integer flag of 0 or 1 with a default of 0.
            get => Options.Int["error_protection"];
            set => Options.Int["error_protection"] = value;
        }

        /// <summary>
        /// Gets set mpeg audio copyright flag.
        /// </summary>
        /// <value>The copyright.</value>
        [Description("Set MPEG Audio Copyright flag")]
        [DefaultValue(0)]
        public int? copyright
        {
            // The description calls this a flag, but the declared range is 0 to 2, not 0 to 1. The
            // default is 0.
            get => Options.Int["copyright"];
            set => Options.Int["copyright"] = value;
        }

        /// <summary>
        /// Gets set mpeg audio original flag.
        /// </summary>
        /// <value>The original.</value>
        [Description("Set MPEG Audio Original flag")]
        [DefaultValue(0)]
        public int? original
        {
            get => Options.Int["original"];
            set => Options.Int["original"] = value;
        }

        /// <summary>
        /// Gets set library optput level (0-10).
        /// </summary>
        /// <value>The verbosity.</value>
        [Description("Set library optput level (0-10)")]
        [DefaultValue(0)]
        public int? verbosity
        {
            // The range is 0 to 10, as the description states, and the default is 0.
            get => Options.Int["verbosity"];
            set => Options.Int["verbosity"] = value;
        }

        #endregion Public Properties
    }
}

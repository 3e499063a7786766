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
    /// Class libmp3lame.
    /// Implements the <see cref="AudioEncoderBase" />
    /// </summary>
    /// <seealso cref="AudioEncoderBase" />
    [Serializable]
    public sealed class libmp3lame : AudioEncoderBase
    {
        #region Public Constructors

        /// <summary>
        /// The flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        /// <summary>
        /// Initializes a new instance of the <see cref="libmp3lame"/> class.
        /// </summary>
        public libmp3lame() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
            ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Private Fields

        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "libmp3lame";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "libmp3lame MP3 (MPEG audio layer 3)";

        /// <summary>
        /// The general capabilities
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.SmallLastFrame;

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
            new OptionDefBool("reservoir", "use bit reservoir", true, ConstFlags1),
            new OptionDefBool("joint_stereo", "use joint stereo", true, ConstFlags1),
            new OptionDefBool("abr", "use ABR", false, ConstFlags1)
        };
        
        /// <summary>
        /// Gets use bit reservoir.
        /// </summary>
        /// <value>The reservoir.</value>
        [Description("Use bit reservoir")]
        [DefaultValue(true)]
        public bool? reservoir
        {
            // Reads the "reservoir" entry of the boolean option store. The string key is the only
            // link between this property and the stored value, so renaming either side separates
            // them.
            get => Options.Bool["reservoir"];
            set => Options.Bool["reservoir"] = value;
        }

        /// <summary>
        /// Gets use joint stereo.
        /// </summary>
        /// <value>The joint_stereo.</value>
        [Description("Use joint stereo")]
        [DefaultValue(true)]
        public bool? joint_stereo
        {
            // Joint stereo defaults to on, per the DefaultValue attribute. The key keeps the
            // underscore form "joint_stereo", which is the option name.
            get => Options.Bool["joint_stereo"];
            set => Options.Bool["joint_stereo"] = value;
        }

        /// <summary>
        /// Gets use ABR.
        /// </summary>
        /// <value>The abr.</value>
        [Description("Use ABR")]
        [DefaultValue(false)]
        public bool? abr
        {
            // ABR defaults to off, unlike the other two flags in this class. It goes through
            // Options.Bool, so it reads and writes true or false, not the 0 or 1 that libspeex
            // uses for its own "abr".
            get => Options.Bool["abr"];
            set => Options.Bool["abr"] = value;
        }

        #endregion Public Properties
    }
}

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
    /// Class libspeex.
    /// Implements the <see cref="AudioEncoderBase" />
    /// </summary>
    /// <seealso cref="AudioEncoderBase" />
    [Serializable]
    public sealed class libspeex : AudioEncoderBase
    {
        #region Public Constructors

        /// <summary>
        /// The flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        /// <summary>
        /// Initializes a new instance of the <see cref="libspeex"/> class.
        /// </summary>
        public libspeex() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
            ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Private Fields

        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "libspeex";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "libspeex Speex";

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
            new OptionDefInt("abr", "Use average bit rate",  0, ConstFlags1, 0, 1 ),
            new OptionDefInt("cbr_quality", "Set quality value (0 to 10) for CBR",  8, ConstFlags1, 0, 10 ),
            new OptionDefInt("frames_per_packet", "Number of frames to encode in each packet",  1, ConstFlags1, 1, 64 ),
            new OptionDefInt("vad", "Voice Activity Detection",  0, ConstFlags1, 0, 1 ),
            new OptionDefInt("dtx", "Discontinuous Transmission",  0, ConstFlags1, 0, 1 )
        };

        /// <summary>
        /// Gets use average bit rate.
        /// </summary>
        /// <value>The abr.</value>
        [Description("Use average bit rate")]
        [DefaultValue(0)]
        public int? abr
        {
            // This is an integer flag of 0 or 1 with a default of 0. It is stored through
            // Options.Int, unlike the boolean abr of libmp3lame.
            get => Options.Int["abr"];
            set => Options.Int["abr"] = value;
        }
        
        /// <summary>
        /// Gets set quality value (0 to 10) for cbr.
        /// </summary>
        /// <value>The cbr_quality.</value>
        [Description("Set quality value (0 to 10) for CBR")]
        [DefaultValue(8)]
        public int? cbr_quality
        {
            // The range is 0 to 10, as the description states, and the default is 8.
            get => Options.Int["cbr_quality"];
            set => Options.Int["cbr_quality"] = value;
        }
        
        /// <summary>
        /// Gets number of frames to encode in each packet.
        /// </summary>
        /// <value>The frames_per_packet.</value>
        [Description("Number of frames to encode in each packet")]
        [DefaultValue(1)]
        public int? frames_per_packet
        {
            // The range is 1 to 64 and the default is 1, so each packet carries one frame unless
            // raised. A value of 0 is below the range.
            get => Options.Int["frames_per_packet"];
            set => Options.Int["frames_per_packet"] = value;
        }
        
        /// <summary>
        /// Gets voice activity detection.
        /// </summary>
        /// <value>The vad.</value>
        [Description("Voice Activity Detection")]
        [DefaultValue(0)]
        public int? vad
        {
            // This is an integer flag of 0 or 1 with a default of 0.
            get => Options.Int["vad"];
            set => Options.Int["vad"] = value;
        }
        
        /// <summary>
        /// Gets discontinuous transmission.
        /// </summary>
        /// <value>The dtx.</value>
        [Description("Discontinuous Transmission")]
        [DefaultValue(0)]
        public int? dtx
        {
            // This is an integer flag of 0 or 1 with a default of 0. It shares the name "dtx" with
            // libopencore_amrnb, but its range and default come from this class's definitions.
            get => Options.Int["dtx"];
            set => Options.Int["dtx"] = value;
        }

        #endregion Public Properties
    }
}

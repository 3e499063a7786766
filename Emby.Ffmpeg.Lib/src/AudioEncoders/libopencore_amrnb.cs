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
    /// Class libopencore_amrnb.
    /// Implements the <see cref="AudioEncoderBase" />
    /// </summary>
    /// <seealso cref="AudioEncoderBase" />
    [Serializable]
    public sealed class libopencore_amrnb : AudioEncoderBase
    {
        #region Public Constructors

        /// <summary>
        /// The flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.AudioParam;

        /// <summary>
        /// Initializes a new instance of the <see cref="libopencore_amrnb"/> class.
        /// </summary>
        public libopencore_amrnb() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
            ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Private Fields

        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "libopencore_amrnb";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "OpenCORE AMR-NB (Adaptive Multi-Rate Narrow-Band)";

        /// <summary>
        /// The general capabilities
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.SmallLastFrame;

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
            new OptionDefInt("dtx", "Allow DTX (generate comfort noise)", 0, ConstFlags1, 0, 1)
        };
        
        /// <summary>
        /// Gets allow dtx (generate comfort noise).
        /// </summary>
        /// <value>The dtx.</value>
        [Description("Allow DTX (generate comfort noise)")]
        [DefaultValue(0)]
        public int? dtx
        {
            // DTX is an integer flag rather than a bool. The definition allows only 0 and 1 and
            // defaults to 0, so comfort noise stays off until 1 is written.
            get => Options.Int["dtx"];
            // Write only 0 or 1. The key must stay equal to the definition name "dtx" so that the
            // range and default apply to the stored value.
            set => Options.Int["dtx"] = value;
        }

        #endregion Public Properties
    }
}

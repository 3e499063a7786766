using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    /// <summary>
    /// Class libshine.
    /// Implements the <see cref="AudioEncoderBase" />
    /// </summary>
    /// <seealso cref="AudioEncoderBase" />
    [Serializable]
    public sealed class libshine : AudioEncoderBase
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="libshine"/> class.
        /// </summary>
        public libshine() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
            ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Private Fields

        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "libshine";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "libshine MP3 (MPEG audio layer 3)";

        /// <summary>
        /// The general capabilities
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay;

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
        };

        #endregion Public Properties
    }
}

/*
 * Registers the AC-3 encoder keyed "ac3_mf" with the shared audio encoder base. It passes
 * capability flags, the packed signed 16-bit sample format and otherwise empty tables. The option
 * collection is empty and the class has no typed properties. Callers therefore get no
 * encoder-specific settings from this class, only what the base provides.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class ac3_mf : AudioEncoderBase
    {
        #region Constructors

        public ac3_mf() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {}

        #endregion

        #region Constants Fields

        private const string ConstKey = "ac3_mf";

        private const string ConstDescription = "AC3 via MediaFoundation";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Experimental | GeneralCaps.Delay | GeneralCaps.None;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Both this array and the channel layout array are empty, so no sample rates or channel
        /// layouts are declared for this encoder.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates =
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        #endregion

        #region Public Static Properties Fields

        /// <summary>
        /// This collection is empty, and no properties read from Options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #endregion

        #region Public Properties

        #endregion

        #region Nested Types

        #endregion
    }
}

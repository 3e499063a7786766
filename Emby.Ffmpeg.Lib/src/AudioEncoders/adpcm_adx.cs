/*
 * Registers the ADPCM encoder keyed "adpcm_adx" with the shared audio encoder base. It supplies a
 * description, capability flags and the packed signed 16-bit sample format. The sample-rate and
 * channel-layout tables are empty. The option collection is empty and there are no typed
 * properties, so the base's own members are the only settings exposed.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class adpcm_adx : AudioEncoderBase
    {
        #region Constructors

        public adpcm_adx() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) {}

        #endregion

        #region Constants Fields

        private const string ConstKey = "adpcm_adx";

        private const string ConstDescription = "SEGA CRI ADX ADPCM";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Experimental | GeneralCaps.Delay;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates =
        {
        };

        /// <summary>
        /// S16 is the only sample format declared for this encoder.
        /// </summary>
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
        /// With no definitions and no properties, nothing in this class reads or writes the Options
        /// store.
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

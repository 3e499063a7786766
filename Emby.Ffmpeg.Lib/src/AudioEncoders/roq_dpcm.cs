/*
 * Registers the FFmpeg "roq_dpcm" audio encoder with AudioEncoderBase. Constants give its key,
 * description, DR1 and Delay capability flags and one sample format, and the constructor forwards
 * them to the base with an empty shared option collection.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    #region Generated Code

    [Serializable]
    public sealed class roq_dpcm : AudioEncoderBase
    {
        #region Constants

        private const String ConstKey = "roq_dpcm";
        private const String ConstDescription = "id RoQ DPCM";
        #region FFmpeg Capabilities
        /// <summary>
        /// DR1 and Delay are combined, and VariableFrameSize is not set, unlike the pcm_ encoders.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        private static readonly SampleRates[] ConstSampleRates = {};
        /// <summary>
        /// S16 is the only sample format handed to the base, while the rate and layout lists stay
        /// empty.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {};
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Every value comes from the static members above, so instances differ in nothing the base
        /// receives.
        /// </summary>
        public roq_dpcm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}

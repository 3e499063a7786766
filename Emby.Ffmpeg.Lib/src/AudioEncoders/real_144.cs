/*
 * Describes the FFmpeg "real_144" audio encoder to AudioEncoderBase. Unlike the pcm_ encoders
 * nearby, every list it declares holds exactly one entry: one sample rate, one sample format and
 * one channel layout. The constructor passes these to the base with an empty static option
 * collection.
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
    public sealed class real_144 : AudioEncoderBase
    {
        #region Constants

        private const String ConstKey = "real_144";
        private const String ConstDescription = "RealAudio 1.0 (14.4K)";
        #region FFmpeg Capabilities
        /// <summary>
        /// Three flags are OR-ed together here: DR1, Delay and SmallLastFrame. VariableFrameSize,
        /// which the pcm_ encoders set, is absent.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        #endregion
        #region Samples and Channels
        /// <summary>
        /// A single entry, Sr8000, so this encoder lists exactly one accepted sample rate.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = { SampleRates.Sr8000 };
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16 };
        /// <summary>
        /// LayoutMono is the only layout, which limits this encoder's declared channel layouts to
        /// one.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = { ChannelLayouts.LayoutMono };
        #endregion
        #endregion
        // FFMpeg <OPTIONS />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public real_144() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }

    #endregion
}

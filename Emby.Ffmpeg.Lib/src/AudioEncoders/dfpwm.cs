/*
 * Registers the encoder keyed "dfpwm" with AudioEncoderBase. It flags SmallLastFrame and
 * VariableFrameSize, lists no sample rates or channel layouts, and defines no options.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class dfpwm : AudioEncoderBase
    {
        private const string ConstKey = "dfpwm";
        private const string ConstDescription = "DFPWM1a audio";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame | GeneralCaps.VariableFrameSize;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;

        private static readonly Media.Model.Enums.SampleRates[] ConstSampleRates = Array.Empty<Media.Model.Enums.SampleRates>();
        /// <summary>
        /// A one-element array whose only entry is the enum's default value, since no element is
        /// assigned. Unlike the empty rate and layout arrays, its length is one.
        /// </summary>
        private static readonly Media.Model.Enums.SampleFormats[] ConstSampleFormats = new Media.Model.Enums.SampleFormats[1];
        private static readonly Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = Array.Empty<Media.Model.Enums.ChannelLayouts>();

        public dfpwm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}

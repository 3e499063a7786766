/*
 * Declares the pcm_f24le decoder with no logic of its own; the constructor forwards the key,
 * description, SmallLastFrame, no threading, a single FLT sample format and empty rate and layout
 * lists to AudioDecoderBase.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_f24le : AudioDecoderBase
    {
        const string ConstKey = "pcm_f24le";
        const string ConstDescription = "PCM 24.0 floating point little-endian";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        /// <summary>
        /// Empty collection expression, so this class names no fixed sample rates for the base.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = [];
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.FLT];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        public static OptionDefCollection OptionDefinitions { get; } = [];

        public pcm_f24le()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}

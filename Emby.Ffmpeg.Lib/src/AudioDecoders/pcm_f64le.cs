/*
 * Declares the pcm_f64le decoder by forwarding constants to AudioDecoderBase: a key, a
 * description, SmallLastFrame, no threading, a single DBL sample format, and empty rate and layout
 * arrays.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_f64le : AudioDecoderBase
    {
        const string ConstKey = "pcm_f64le";
        const string ConstDescription = "PCM 64-bit floating point little-endian";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.DBL];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        public static OptionDefCollection OptionDefinitions { get; } = [];

        /// <summary>
        /// Arguments follow the base constructor's order; key and description share a type, so a
        /// swap would go unnoticed.
        /// </summary>
        public pcm_f64le()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}

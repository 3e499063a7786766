/*
 * Supplies pcm_f32be metadata to AudioDecoderBase: its key, description, the SmallLastFrame
 * capability, no threading support, FLT as its only sample format, and empty sample-rate and
 * channel-layout arrays.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_f32be : AudioDecoderBase
    {
        const string ConstKey = "pcm_f32be";
        const string ConstDescription = "PCM 32-bit floating point big-endian";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.FLT];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        /// <summary>
        /// One static empty collection, so all instances of this class hand the base the same
        /// object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        public pcm_f32be()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}

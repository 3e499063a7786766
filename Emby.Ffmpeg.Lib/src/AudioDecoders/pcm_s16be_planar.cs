/*
 * Registers pcm_s16be_planar with AudioDecoderBase: a key, a description, SmallLastFrame, no
 * threading, S16P as the only sample format, and empty sample-rate and channel-layout arrays.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_s16be_planar : AudioDecoderBase
    {
        const string ConstKey = "pcm_s16be_planar";
        const string ConstDescription = "PCM signed 16-bit big-endian planar";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        /// <summary>
        /// S16P is the planar counterpart of the S16 listed by the interleaved 16-bit decoders.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16P];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        public static OptionDefCollection OptionDefinitions { get; } = [];

        public pcm_s16be_planar()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}

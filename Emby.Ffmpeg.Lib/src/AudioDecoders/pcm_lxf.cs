/*
 * Describes pcm_lxf to AudioDecoderBase: its key, a description, the SmallLastFrame flag, no
 * threading, S32P as the only sample format, and empty sample-rate and channel-layout lists.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_lxf : AudioDecoderBase
    {
        const string ConstKey = "pcm_lxf";
        const string ConstDescription = "PCM signed 20-bit little-endian planar";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        /// <summary>
        /// S32P is the only planar 32-bit entry among these decoders; the planar 16-bit decoders
        /// list S16P.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S32P];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        public static OptionDefCollection OptionDefinitions { get; } = [];

        public pcm_lxf()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}

/*
 * Describes pcm_s16le to AudioDecoderBase using only constants: a key, a description, the
 * SmallLastFrame capability, no threading, a single S16 sample format, and empty rate and layout
 * arrays.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_s16le : AudioDecoderBase
    {
        const string ConstKey = "pcm_s16le";
        const string ConstDescription = "PCM signed 16-bit little-endian";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        /// <summary>
        /// One shared static empty collection, handed to the base by every instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = [];

        public pcm_s16le()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}

/*
 * Declares the pcm_s16le_planar decoder with no behaviour of its own; the constructor forwards a
 * key, a description, SmallLastFrame, no threading, S16P as the sole sample format, and empty rate
 * and layout lists to AudioDecoderBase.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [System.Serializable]
    public sealed class pcm_s16le_planar : AudioDecoderBase
    {
        const string ConstKey = "pcm_s16le_planar";
        const string ConstDescription = "PCM signed 16-bit little-endian planar";
        const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = [];
        private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16P];
        private static readonly ChannelLayouts[] ConstChannelLayouts = [];
        public static OptionDefCollection OptionDefinitions { get; } = [];

        /// <summary>
        /// Argument order must match the base constructor, because the two leading strings would
        /// swap without any compile error.
        /// </summary>
        public pcm_s16le_planar()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}

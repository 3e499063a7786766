/*
 * Matches the aptx encoder under the key "aptx_hd", with the same capability flags, mono or stereo
 * layouts, no sample rates and no options, but it takes planar S32P samples rather than S16P. The
 * constructor forwards these static tables to AudioEncoderBase as they are.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class aptx_hd : AudioEncoderBase
    {
        private const string ConstKey = "aptx_hd";
        private const string ConstDescription = "aptX HD (Audio Processing Technology for Bluetooth)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame | GeneralCaps.Subframes;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;
        private static readonly Media.Model.Enums.SampleRates[] ConstSampleRates = Array.Empty<Media.Model.Enums.SampleRates>();
        private static readonly Media.Model.Enums.SampleFormats[] ConstSampleFormats = new[]
        {
            Media.Model.Enums.SampleFormats.S32P
        };

        private static readonly Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = new[]
        {
            Media.Model.Enums.ChannelLayouts.LayoutMono,
            Media.Model.Enums.ChannelLayouts.LayoutStereo
        };

        /// <summary>
        /// Every instance receives the same static arrays and the same empty option collection, so
        /// a change made to any of them would be seen by every instance.
        /// </summary>
        public aptx_hd() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}

/*
 * Registers the encoder keyed "comfortnoise" with AudioEncoderBase, with S16 samples, no listed
 * sample rates and no options. It lists only the mono layout, where the other encoders that name
 * layouts also list stereo.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class comfortnoise : AudioEncoderBase
    {
        private const string ConstKey = "comfortnoise";
        private const string ConstDescription = "RFC 3389 comfort noise generator";
        /// <summary>
        /// SmallLastFrame is the only capability flag set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = global::Emby.Ffmpeg.Model.Enums.ThreadingCaps.None;

        /// <summary>
        /// Empty, like the sample rate lists of the other encoders shown, so no particular rate is
        /// named.
        /// </summary>
        private static readonly Media.Model.Enums.SampleRates[] ConstSampleRates = Array.Empty<Media.Model.Enums.SampleRates>();
        private static readonly Media.Model.Enums.SampleFormats[] ConstSampleFormats = new[]
        {
            Media.Model.Enums.SampleFormats.S16
        };

        private static readonly Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = new[]
        {
            Media.Model.Enums.ChannelLayouts.LayoutMono
        };

        public comfortnoise() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}

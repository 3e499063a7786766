/*
 * Declares the Xilam DERF DPCM decoder for AudioDecoderBase with a fixed key, description and the
 * DR1 flag. Its sample rate, format and layout lists and its option collection are all empty, and
 * the constructor forwards each of them in the order the base constructor expects.
 */
using System;


using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Logging;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class derf_dpcm : AudioDecoderBase
    {
        private const string ConstKey = "derf_dpcm";
        private const string ConstDescription = "DPCM Xilam DERF";

        /// <summary>
        /// Equal to GeneralCaps.DR1 alone, since OR-ing a single flag onto 0 leaves it unchanged.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        public derf_dpcm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}

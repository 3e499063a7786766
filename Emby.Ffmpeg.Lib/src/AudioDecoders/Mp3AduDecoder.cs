/*
 * Registers the "mp3adu" audio decoder by handing fixed constant data once to AudioDecoderBase.
 * The constructor passes the key, description, capability flags, threading flags, the three format
 * lists and the option collection by position. The key and description are both strings, so
 * swapping those two arguments would still compile.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class Mp3AduDecoder : AudioDecoderBase
    {
        private const string ConstKey = "mp3adu";
        private const string ConstDescription = "ADU (Application Data Unit) MP3 (MPEG audio layer 3)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        /// <summary>
        /// S16P comes before S16, and this order is kept as given; the rate and layout arrays are
        /// left empty.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16P,
            SampleFormats.S16
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// Because it is static, every instance receives the same collection object, which starts
        /// empty.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public Mp3AduDecoder()
            : base(ConstKey,
                ConstDescription,
                ConstGeneralCaps,
                ConstThreadingCaps,
                ConstSampleRates,
                ConstSampleFormats,
                ConstChannelLayouts,
                OptionDefinitions)
        {
        }
    }
}

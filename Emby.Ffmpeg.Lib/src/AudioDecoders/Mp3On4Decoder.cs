/*
 * Describes the "mp3on4" audio decoder as constants that the constructor forwards to
 * AudioDecoderBase. Only the two strings share a type, so the key and description are the
 * arguments a reorder could silently confuse.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class Mp3On4Decoder : AudioDecoderBase
    {
        private const string ConstKey = "mp3on4";
        private const string ConstDescription = "MP3onMP4";
        /// <summary>
        /// Same flag pair as the other MP3 variants in this folder: DR1 combined with ChannelConf.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        /// <summary>
        /// Lists exactly one sample format, S16P. The mp3on4float variant lists FLTP instead.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16P
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// This static property is initialised before any constructor runs, so the base class
        /// receives a collection and never null.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public Mp3On4Decoder()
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

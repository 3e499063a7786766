/*
 * Declares the "mpc8" Musepack decoder as constant data, which the constructor forwards to
 * AudioDecoderBase in a fixed positional order of key, description, flags, format lists and
 * options.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class MusepackSv8Decoder : AudioDecoderBase
    {
        private const string ConstKey = "mpc8";
        private const string ConstDescription = "Musepack SV8";
        /// <summary>
        /// Adds ChannelConf to DR1, which is the one constant that differs from the "mpc7" decoder
        /// besides its key and description.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.S16P
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// This is a single static instance per type, so any option added to it would affect every
        /// decoder of this class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public MusepackSv8Decoder()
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

/*
 * Registers "mp3adufloat", which has the same description and flags as the "mp3adu" decoder but
 * lists float sample formats. All values are constants passed positionally to AudioDecoderBase.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class mp3adufloat : AudioDecoderBase
    {
        private const string ConstKey = "mp3adufloat";
        private const string ConstDescription = "ADU (Application Data Unit) MP3 (MPEG audio layer 3)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        /// <summary>
        /// FLTP comes before FLT, mirroring the S16P-then-S16 order used by the 16-bit "mp3adu"
        /// decoder.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.FLTP,
            SampleFormats.FLT
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// This static collection is initialised before construction and starts empty, so the
        /// decoder exposes no options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public mp3adufloat()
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

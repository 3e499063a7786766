/*
 * Registers the "mp3float" decoder by passing constant key, description, flags and format lists to
 * AudioDecoderBase. No instance state is added.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class mp3float : AudioDecoderBase
    {
        private const string ConstKey = "mp3float";
        private const string ConstDescription = "MP3 (MPEG audio layer 3)";
        /// <summary>
        /// DR1 and ChannelConf are combined, matching the other MP3 variants in this folder.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        /// <summary>
        /// Two float formats are listed, FLTP first and then FLT. The sample rate and channel
        /// layout lists stay empty.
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
        /// The same empty collection object is shared by every instance of this type.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public mp3float()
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

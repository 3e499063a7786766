/*
 * Registers the "paf_audio" decoder from constants alone. The constructor forwards them in
 * positional order to AudioDecoderBase, and no options or state are added.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class paf_audio : AudioDecoderBase
    {
        private const string ConstKey = "paf_audio";
        private const string ConstDescription = "Amazing Studio Packed Animation File Audio";
        /// <summary>
        /// DR1 is the only general capability flag, and no threading capability is set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        /// <summary>
        /// No sample format is listed, and the rate and layout arrays are empty as well.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// This static collection is shared by all instances and holds no option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public paf_audio()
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

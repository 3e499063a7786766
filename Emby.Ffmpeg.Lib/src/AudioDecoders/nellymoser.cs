/*
 * Registers the "nellymoser" decoder by forwarding its constants to AudioDecoderBase. It is the
 * only decoder here that carries the ParamChange flag.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class nellymoser : AudioDecoderBase
    {
        private const string ConstKey = "nellymoser";
        private const string ConstDescription = "Nellymoser Asao";
        /// <summary>
        /// ParamChange is added to DR1 and ChannelConf, making three general flags in total.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf | GeneralCaps.ParamChange;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.FLT
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// This collection starts empty and is the same object for every instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public nellymoser()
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

/*
 * Registers the "on2avc" audio decoder with AudioDecoderBase, using only compile-time constants
 * and static arrays. No instance fields or per-object setup are involved.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class On2AvcDecoder : AudioDecoderBase
    {
        private const string ConstKey = "on2avc";
        private const string ConstDescription = "On2 Audio for Video Codec";
        /// <summary>
        /// DR1 is the only general capability flag set, and no threading capability is given.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        /// <summary>
        /// FLTP is the only sample format listed, and it is the one float planar entry among the
        /// decoders here.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
            SampleFormats.FLTP
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// This collection starts empty and is handed to the base constructor unchanged.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public On2AvcDecoder()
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

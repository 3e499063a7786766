/*
 * Defines the comfort noise decoder entry. The constructor hands the constant key, description and
 * flags to AudioDecoderBase, with S16 as the only listed sample format, and the decoder defines no
 * options.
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
    public sealed class comfortnoise : AudioDecoderBase
    {
        private const string ConstKey = "comfortnoise";
        private const string ConstDescription = "RFC 3389 comfort noise generator";

        /// <summary>
        /// DR1 and VariableFrameSize are both set; the leading 0 only gives each flag its own |
        /// line and adds no bits.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = 0
                                                    | GeneralCaps.DR1
                                                    | GeneralCaps.VariableFrameSize;

        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };

        /// <summary>
        /// Unlike the empty rate and layout arrays, this one lists a single format, S16.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new[]
        {
            SampleFormats.S16
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        public comfortnoise() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
    }
}

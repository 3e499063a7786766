/*
 * Describes the ALAC decoder to the rest of the library: the constructor passes its key,
 * description, capability flags, frame threading, empty sample rate, format and layout lists and
 * one option definition up to AudioDecoderBase. The extra_bits_bug property then reads and writes
 * that option through the base class's Options store by the same name, so the definition and the
 * property must use matching keys.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class alac : AudioDecoderBase
    {
        /// <summary>
        /// Marks the option as an audio parameter used when decoding; the two flags are combined
        /// with bitwise OR, so both bits are set.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Decoding;

        private const string ConstKey = "alac";
        private const string ConstDescription = "ALAC (Apple Lossless Audio Codec)";

        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.ChannelConf
                                                   | GeneralCaps.OtherThreads;

        /// <summary>
        /// Frame threading goes together with GeneralCaps.OtherThreads above, so change the two
        /// together.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

        private static readonly IEnumerable<SampleRates> ConstSampleRates = new SampleRates[]
        {};

        private static readonly IEnumerable<SampleFormats> ConstSampleFormats = new SampleFormats[]
        {};

        private static readonly IEnumerable<ChannelLayouts> ConstChannelLayouts = new ChannelLayouts[]
        {};

        #region .ctor

        /// <summary>
        /// Static, so one collection is built once and the same object is handed to the base by
        /// every alac instance; static initializers have run before the constructor reads it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefBool(@"extra_bits_bug", @"Force non-standard decoding process", false, @"False",
                    ConstFlags1)
            };

        public alac()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
                ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region AudioDecoderBase

        #endregion

        #region Options

        /// <summary>
        /// DefaultValue(false) matches the false default and the "False" text given to
        /// OptionDefBool above, so change them together.
        /// </summary>
        [Description(@"Force non-standard decoding process")]
        [DefaultValue(false)]
        public bool? extra_bits_bug
        {
            get => Options.Bool[@"extra_bits_bug"];
            set => Options.Bool[@"extra_bits_bug"] = value;
        }

        #endregion
    }
}

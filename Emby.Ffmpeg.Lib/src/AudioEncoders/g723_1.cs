/*
 * Registers the G.723.1 encoder with fixed identity and capabilities: S16 samples on a mono layout
 * and no tunable options, so the empty static OptionDefinitions is shared by all instances. The
 * using directives sit outside the namespace here, which makes no difference at runtime.
 */
using System;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    [Serializable]
    public sealed class g723_1 : AudioEncoderBase
    {
        #region Variables

        private const string ConstKey = "g723_1";
        private const string ConstDescription = "G.723.1";
        /// <summary>
        /// Only DR1 is set, whereas g722 and g726 add SmallLastFrame.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        private static readonly SampleRates[] ConstSampleRates = { };
        private static readonly SampleFormats[] ConstSampleFormats = { SampleFormats.S16 };
        private static readonly ChannelLayouts[] ConstChannelLayouts = { ChannelLayouts.LayoutMono };

        #endregion

        public g723_1()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        { }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
}

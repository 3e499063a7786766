/*
 * Declares the experimental Sonic encoder through constants only: Experimental is its one
 * capability flag, S16 its one sample format, and it lists no rates, layouts or options. The
 * constructor passes these values and the empty static OptionDefinitions to AudioEncoderBase.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    // ReSharper disable UnusedMember.Global
    /// <summary>
    /// Sonic
    /// </summary>
    [System.SerializableAttribute]
    public sealed class sonic : AudioEncoderBase
    {
        private const string ConstKey = "sonic";
        private const string ConstDescription = "Sonic";
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.Experimental);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };
        /// <summary>
        /// This is the same single format as sonicls; the two classes differ only in key and
        /// description.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.S16,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        public sonic() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}

/*
 * Declares the TrueHD encoder as constants for AudioEncoderBase. It has the Delay, SmallLastFrame
 * and Experimental capabilities, three sample rates, S32 as its only format, and no channel
 * layouts or options.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    // ReSharper disable UnusedMember.Global
    /// <summary>
    /// TrueHD
    /// </summary>
    [System.SerializableAttribute]
    public sealed class truehd : AudioEncoderBase
    {
        private const string ConstKey = "truehd";
        private const string ConstDescription = "TrueHD";
        /// <summary>
        /// Of the encoders here, only truehd and vorbis set Delay.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.Delay | GeneralCaps.SmallLastFrame | GeneralCaps.Experimental);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        /// <summary>
        /// The rates are listed in rising order, 48000, 96000 and 192000, each a multiple of 48000.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
            SampleRates.Sr48000,
            SampleRates.Sr96000,
            SampleRates.Sr192000,
        };
        /// <summary>
        /// S32 is the sole sample format in the list.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.S32,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        public truehd() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}

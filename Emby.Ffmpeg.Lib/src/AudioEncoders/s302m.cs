/*
 * Declares the SMPTE 302M audio encoder as constants handed to AudioEncoderBase. These are its key
 * and description, capability flags that include Experimental and VariableFrameSize, one accepted
 * sample rate and two sample formats, with no options.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    // ReSharper disable UnusedMember.Global
    /// <summary>
    /// SMPTE 302M
    /// </summary>
    [System.SerializableAttribute]
    public sealed class s302m : AudioEncoderBase
    {
        private const string ConstKey = "s302m";
        private const string ConstDescription = "SMPTE 302M";
        /// <summary>
        /// DR1, Experimental and VariableFrameSize are combined; among the encoders here, only this
        /// one sets VariableFrameSize.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.DR1 | GeneralCaps.Experimental | GeneralCaps.VariableFrameSize);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        /// <summary>
        /// Sr48000 is the single rate listed.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
            SampleRates.Sr48000,
        };
        /// <summary>
        /// Two formats are listed, S32 first and then S16, and the array keeps that order.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.S32,
            SampleFormats.S16,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
        public s302m() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}

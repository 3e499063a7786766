/*
 * Describes the fixed-point mp2 encoder to AudioEncoderBase. Its key, description, capability
 * sets, sample format and empty option list match the mp2 encoder, apart from the key and
 * description text. The constructor forwards these static values unchanged.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    /// <summary>
    /// mp2fixed - MP2 fixed point (MPEG audio layer 2)
    /// </summary>
    [Serializable]
    public sealed class mp2fixed : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// The static arrays and the option collection are shared by every instance, because they
        /// are passed by reference from static members.
        /// </summary>
        public mp2fixed() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const string ConstKey = "mp2fixed";
        private const string ConstDescription = "MP2 fixed point (MPEG audio layer 2)";
        /// <summary>
        /// No general or threading capability flag is set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = {
        };
        /// <summary>
        /// S16 is the only sample format listed.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = {
            SampleFormats.S16
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };
        #endregion

        #region Static Properties
        /// <summary>
        /// Empty, so the class exposes no option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion
    }
}

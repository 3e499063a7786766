/*
 * Describes the nellymoser audio encoder to AudioEncoderBase. It gives the key, description and
 * capability flags, and accepts interleaved float samples in a mono channel layout. It declares no
 * options, and the constructor forwards its static values.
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
    /// nellymoser - Nellymoser Asao
    /// </summary>
    [Serializable]
    public sealed class nellymoser : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// Every argument is static, so all instances share these arrays and the empty option
        /// collection.
        /// </summary>
        public nellymoser() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const string ConstKey = "nellymoser";
        private const string ConstDescription = "Nellymoser Asao";
        /// <summary>
        /// Three capability flags are combined with bitwise OR.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.SmallLastFrame;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = {
        };
        /// <summary>
        /// FLT is the only sample format listed.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = {
            SampleFormats.FLT
        };
        /// <summary>
        /// LayoutMono is the only layout listed here, unlike most encoders in this folder, which
        /// leave this array empty.
        /// </summary>
        private static readonly ChannelLayouts[] ConstChannelLayouts = {
            ChannelLayouts.LayoutMono
        };
        #endregion

        #region Static Properties
        /// <summary>
        /// Empty, so there are no option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion
    }
}

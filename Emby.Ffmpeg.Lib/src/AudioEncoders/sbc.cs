/*
 * Describes the SBC encoder's fixed capabilities (four sample rates and S16 input) and two
 * options, a latency limit and an mSBC switch. The properties read and write the inherited Options
 * store under the names used in OptionDefinitions, through Duration for sbc_delay and Bool for
 * msbc. All constants and the static definitions go once to the AudioEncoderBase constructor.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags;
namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    // ReSharper disable UnusedMember.Global
    /// <summary>
    /// SBC (low-complexity subband codec)
    /// </summary>
    [System.SerializableAttribute]
    public sealed class sbc : AudioEncoderBase
    {
        #region Options
        /// <summary>
        /// Set maximum algorithmic latency
        /// </summary>
        [DescriptionAttribute("Set maximum algorithmic latency")]
        [DefaultValueAttribute(0.013)]
        public TimeSpan? sbc_delay { get { return Options.Duration["sbc_delay"]; } set { Options.Duration["sbc_delay"] = value; } }
        /// <summary>
        /// Use mSBC mode (wideband speech mono SBC)
        /// </summary>
        [DescriptionAttribute("Use mSBC mode (wideband speech mono SBC)")]
        [DefaultValueAttribute(false)]
        public Boolean? msbc { get { return Options.Bool["msbc"]; } set { Options.Bool["msbc"] = value; } }
        #endregion
        /// <summary>
        /// Encoding plus AudioParam, carried by both option definitions below.
        /// </summary>
        private const ConstFlags1 ConstFlags1 = (ConstFlags1.Encoding | ConstFlags1.AudioParam);
        private const string ConstKey = "sbc";
        private const string ConstDescription = "SBC (low-complexity subband codec)";
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.Dr1 | GeneralCaps.Small_last_frame);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        /// <summary>
        /// Four rates, from 16000 up to 48000, are the only ones listed.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
            SampleRates.Rate_16000,
            SampleRates.Rate_32000,
            SampleRates.Rate_44100,
            SampleRates.Rate_48000,
        };
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.S16,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        /// <summary>
        /// Read as seconds, the sbc_delay default of 0.013 is 13 ms, and the range 0-0.1 caps it at
        /// 100 ms. The property's DefaultValueAttribute repeats 0.013 as a double. msbc's default
        /// "0" matches its attribute false. Changing either default means editing both the
        /// definition string and the attribute.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDef()
            {
                Name = "sbc_delay",
                Description = "Set maximum algorithmic latency",
                DefaultValue = "0.013",
                Type = OptionDefType.Duration,
                Range = "0-0.1",
                Flags = ConstFlags1,
            }, 
            new OptionDef()
            {
                Name = "msbc",
                Description = "Use mSBC mode (wideband speech mono SBC)",
                DefaultValue = "0",
                Type = OptionDefType.Bool,
                Flags = ConstFlags1,
            }, 
        };
        public sbc() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}

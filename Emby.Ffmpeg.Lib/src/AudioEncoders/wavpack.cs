/*
 * Describes the WavPack encoder with fixed capabilities (SmallLastFrame; U8, S16 and S32 input; no
 * rate or layout lists) and two on/off options, joint_stereo and optimize_mono. Each property
 * reads or writes Options.Bool under the same name its OptionDef uses. The constants and static
 * definitions go once to the AudioEncoderBase constructor.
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
    /// WavPack
    /// </summary>
    [System.SerializableAttribute]
    public sealed class wavpack : AudioEncoderBase
    {
        #region Options
        /// <summary>
        /// The joint_stereo
        /// </summary>
        [DescriptionAttribute("The joint_stereo")]
        [DefaultValueAttribute(null)]
        public Boolean? joint_stereo { get { return Options.Bool["joint_stereo"]; } set { Options.Bool["joint_stereo"] = value; } }
        /// <summary>
        /// The optimize_mono
        /// </summary>
        [DescriptionAttribute("The optimize_mono")]
        [DefaultValueAttribute(false)]
        public Boolean? optimize_mono { get { return Options.Bool["optimize_mono"]; } set { Options.Bool["optimize_mono"] = value; } }
        #endregion
        /// <summary>
        /// Encoding plus AudioParam, carried by both definitions below.
        /// </summary>
        private const ConstFlags1 ConstFlags1 = (ConstFlags1.Encoding | ConstFlags1.AudioParam);
        private const string ConstKey = "wavpack";
        private const string ConstDescription = "WavPack";
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps.Small_last_frame);
        private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.None);
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[]
        {
        };
        /// <summary>
        /// The same three formats in the same order as tta, whose class has no options.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[]
        {
            SampleFormats.U8,
            SampleFormats.S16,
            SampleFormats.S32,
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[]
        {
        };
        /// <summary>
        /// joint_stereo has no DefaultValue entry and its attribute holds null, so no default is
        /// stated for it. optimize_mono defaults to "0", matching its attribute false. A default
        /// added to either option needs both the definition string and the property attribute
        /// updated.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDef()
            {
                Name = "joint_stereo",
                Description = "The joint_stereo",
                Type = OptionDefType.Bool,
                Flags = ConstFlags1,
            }, 
            new OptionDef()
            {
                Name = "optimize_mono",
                Description = "The optimize_mono",
                DefaultValue = "0",
                Type = OptionDefType.Bool,
                Flags = ConstFlags1,
            }, 
        };
        public wavpack() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions) { }
    }
    // ReSharper restore UnusedMember.Global
}

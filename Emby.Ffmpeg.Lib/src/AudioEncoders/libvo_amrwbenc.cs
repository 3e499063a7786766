/*
 * Describes one audio encoder to AudioEncoderBase: its key, description, capability flags,
 * accepted sample format and one tunable option. The constructor hands all of these to the base.
 * The dtx property reads and writes the option store inherited from that base, under the same key
 * the definition below declares, so the two strings must stay spelled alike.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioEncoders
{
    /// <summary>
    /// libvo_amrwbenc - Android VisualOn AMR-WB (Adaptive Multi-Rate Wide-Band)
    /// </summary>
    [Serializable]
    public sealed class libvo_amrwbenc : AudioEncoderBase
    {
        #region Constructors
        /// <summary>
        /// Every argument is a static member, and static members are initialized before any
        /// instance exists. So each instance receives the same arrays and the same
        /// OptionDefinitions collection object.
        /// </summary>
        public libvo_amrwbenc() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }
        #endregion

        #region Constants
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
        private const string ConstKey = "libvo_amrwbenc";
        private const string ConstDescription = "Android VisualOn AMR-WB (Adaptive Multi-Rate Wide-Band)";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        /// <summary>
        /// Left empty, so no sample rate is listed for this encoder.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = {
        };
        private static readonly SampleFormats[] ConstSampleFormats = {
            SampleFormats.S16
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };
        #endregion

        #region Static Properties
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(key: "dtx", description: "Allow DTX (generate comfort noise)", defaultValue: 0, flags: ConstFlags1, min: 0, max: 1),
        };
        #endregion

        #region Options
        /// <summary>
        /// Allow DTX (generate comfort noise)
        /// </summary>
        [Description("Allow DTX (generate comfort noise)")]
        [DefaultValue(0)]
        public int? dtx
        {
            // Goes through the integer-typed view of the inherited store, matching the
            // OptionDefInt declared for "dtx".
            get => Options.Int["dtx"];
            set => Options.Int["dtx"] = value;
        }
        #endregion
    }
}

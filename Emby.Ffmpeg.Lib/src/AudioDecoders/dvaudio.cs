/*
 * Describes the "dvaudio" audio decoder entirely as static data: a key, a description, capability
 * flags, empty rate, format and layout lists, and an empty option collection. The parameterless
 * constructor forwards all of it to AudioDecoderBase. This class adds no instance state of its
 * own.
 */
using Emby.Ffmpeg.Model.Features;
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Every field declared here is static or const, so none of them is written out with a
    /// serialized instance. Only what the base holds per instance travels.
    /// </summary>
    [Serializable]
    public sealed class dvaudio : AudioDecoderBase
    {
        #region Constructors

        /// <summary>
        /// Capabilities and option definitions come entirely from the static fields. Changing any
        /// of them changes every instance.
        /// </summary>
        public dvaudio() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Private Fields

        /// <summary>
        /// These are zero-length arrays, not null, so the base always receives a usable array, even
        /// for rates.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.SampleRates[] ConstSampleRates = {
        };

        private static readonly Emby.Media.Model.Enums.SampleFormats[] ConstSampleFormats = {
        };

        private static readonly Emby.Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = {
        };

        private const string ConstKey = "dvaudio";
        private const string ConstDescription = "Ulead DV Audio";
        /// <summary>
        /// The only general capability is DR1. Unlike dsicinaudio and dss_sp, this decoder does not
        /// set ChannelConf.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = ((GeneralCaps)(GeneralCaps.DR1));
        private const ThreadingCaps ConstThreadingCaps = ((ThreadingCaps)(ThreadingCaps.None));

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Empty: this decoder exposes no tunable settings.
        /// </summary>
        public static Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Ffmpeg.Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}

/*
 * Describes the "fastaudio" decoder as static data that the parameterless constructor hands to
 * AudioDecoderBase. That data is a key, a description, the DR1 flag, no threading capabilities, an
 * empty option collection, and planar float as the only listed sample format.
 */
using Emby.Ffmpeg.Model.Features;
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class fastaudio : AudioDecoderBase
    {
        #region Constructors

        /// <summary>
        /// OptionDefinitions is declared below, but as a static member it is initialized before
        /// this constructor first runs.
        /// </summary>
        public fastaudio() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Private Fields

        private static readonly Emby.Media.Model.Enums.SampleRates[] ConstSampleRates = {
        };

        /// <summary>
        /// Like dsd_msbf_planar, the only format listed is FLTP, while the rate and layout lists
        /// stay empty.
        /// </summary>
        private static readonly Emby.Media.Model.Enums.SampleFormats[] ConstSampleFormats = {
            Emby.Media.Model.Enums.SampleFormats.FLTP
        };

        private static readonly Emby.Media.Model.Enums.ChannelLayouts[] ConstChannelLayouts = {
        };

        private const string ConstKey = "fastaudio";
        private const string ConstDescription = "MobiClip FastAudio";
        private const GeneralCaps ConstGeneralCaps = ((GeneralCaps)(GeneralCaps.DR1));
        private const ThreadingCaps ConstThreadingCaps = ((ThreadingCaps)(ThreadingCaps.None));

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// No options are defined, so the collection is empty.
        /// </summary>
        public static Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Ffmpeg.Model.Options.Collections.OptionDefCollection();

        #endregion Public Properties
    }
}

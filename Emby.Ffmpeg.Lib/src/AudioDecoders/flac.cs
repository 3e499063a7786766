/*
 * Declares the flac decoder entry for the base class: a key, a description, three capability
 * flags, frame threading, empty rate, format and layout lists, and one boolean option. Every
 * constructor call hands the base the same static arrays and the same OptionDefinitions
 * collection. The use_buggy_lpc property reads and writes that option by name through the base's
 * Options.Bool store. The constants at the end feed both the definition and the property.
 */
using Emby.Ffmpeg.Model.Features;
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    [Serializable]
    public sealed class flac : AudioDecoderBase
    {
        #region Constructors

        public flac() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The definition uses only const members, which are fixed at compile time, so it can sit
        /// above them in the file. The default false appears three times: as ConstOption21, as the
        /// text ConstOption22 and in DefaultValue(false). Change all three together.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool(ConstOption19, ConstOption20, new bool?(ConstOption21), ConstOption22, ConstFlags1)
        };

        /// <summary>
        /// Emulate old buggy lavc behavior.
        /// </summary>
        [Description("Emulate old buggy lavc behavior"), DefaultValue(false)]
        public bool? use_buggy_lpc
        {
            // ConstOption27 repeats ConstOption19. Both must stay equal, or the property reads an
            // undefined setting.
            get => Options.Bool[ConstOption27];
            set => Options.Bool[ConstOption27] = value;
        }

        #endregion Public Properties

        #region Private Fields

        /// <summary>
        /// These arrays are empty, not null, so no specific rate, format or layout is listed. All
        /// instances share them, so their contents must stay unchanged.
        /// </summary>
        private static readonly SampleRates[] ConstSampleRates = {
        };

        private static readonly SampleFormats[] ConstSampleFormats = {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };

        private const string ConstKey = "flac";
        private const string ConstDescription = "FLAC (Free Lossless Audio Codec)";
        private const GeneralCaps ConstGeneralCaps = ((GeneralCaps)(GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.ChannelConf));
        /// <summary>
        /// FRAME threading, unlike the SLICE or NONE declared by the other decoders here.
        /// </summary>
        private const ThreadingCaps ConstThreadingCaps = ((ThreadingCaps)(ThreadingCaps.Frame));
        private const AvOptionFlags ConstFlags1 = ((AvOptionFlags)(AvOptionFlags.Decoding | AvOptionFlags.AudioParam));
        private const string ConstOption19 = "use_buggy_lpc";
        private const string ConstOption20 = "Emulate old buggy lavc behavior";
        private const bool ConstOption21 = (bool)false;
        private const string ConstOption22 = "False";
        private const string ConstOption27 = "use_buggy_lpc";

        #endregion Private Fields
    }
}

/*
 * Declares the g722 decoder entry for the base class: a key, a description, two capability flags,
 * no threading, empty rate, format and layout lists, and one integer option, bits_per_codeword.
 * Every constructor call passes the same static members. The property reads and writes the base's
 * Options.Int store under the option name.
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
    public sealed class g722 : AudioDecoderBase
    {
        #region Constructors

        public g722() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The arguments run name, description, default 8, flags, then 6 and 8 as the range.
        /// OptionDefBool differs, since it takes a default text before the flags. Only const
        /// members are used here, so their later position in the file does not matter.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(ConstOption19, ConstOption20, new int?(ConstOption21), ConstFlags1, new int?(ConstOption22), new int?(ConstOption24))
        };

        /// <summary>
        /// Bits per G722 codeword.
        /// </summary>
        [Description("Bits per G722 codeword"), DefaultValue(8)]
        public int? bits_per_codeword
        {
            // ConstOption25 repeats ConstOption19. Keep them equal so this property reads the
            // defined setting.
            get => Options.Int[ConstOption25];
            // The value goes to the store unchanged. Nothing here checks it against the 6 to 8
            // range, and null is passed on as null.
            set => Options.Int[ConstOption25] = value;
        }

        #endregion Public Properties

        #region Private Fields

        private static readonly SampleRates[] ConstSampleRates = {
        };

        private static readonly SampleFormats[] ConstSampleFormats = {
        };

        private static readonly ChannelLayouts[] ConstChannelLayouts = {
        };

        private const string ConstKey = "g722";
        private const string ConstDescription = "G.722 ADPCM";
        /// <summary>
        /// Only DR1 and ChannelConf are set. Unlike flac, Delay is not set.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = ((GeneralCaps)(GeneralCaps.DR1 | GeneralCaps.ChannelConf));
        private const ThreadingCaps ConstThreadingCaps = ((ThreadingCaps)(ThreadingCaps.None));
        private const AvOptionFlags ConstFlags1 = ((AvOptionFlags)(AvOptionFlags.Decoding | AvOptionFlags.AudioParam));
        private const string ConstOption19 = "bits_per_codeword";
        private const string ConstOption20 = "Bits per G722 codeword";
        /// <summary>
        /// DefaultValue(8) on the property mirrors this value. Change both together, and keep the
        /// value within 6 to 8.
        /// </summary>
        private const int ConstOption21 = (int)8;
        private const int ConstOption22 = (int)6;
        private const int ConstOption24 = (int)8;
        private const string ConstOption25 = "bits_per_codeword";

        #endregion Private Fields
    }
}

/*
 * Declares the MLP decoder and its single channel-layout option. The constructor passes fixed
 * metadata and OptionDefinitions to the base. The downmix property reads and writes the base's
 * Options.ChannelLayout store under the key "downmix", the same name the OptionDefChannelLayout
 * entry declares.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioDecoders
{
    /// <summary>
    /// Every instance passes the same static collection to the base, so the one definition is
    /// shared across instances.
    /// </summary>
    [System.Serializable]
    public sealed class mlp : AudioDecoderBase
    {
        #region Private fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam;
        private const string ConstKey = "mlp";
        private const string ConstDescription = "MLP (Meridian Lossless Packing)";
        /// <summary>
        /// A raw number cast to GeneralCaps, not a named member.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = (GeneralCaps)130;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates = new SampleRates[0];
        /// <summary>
        /// An empty sample-format list, unlike the decoders here that list formats.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats = new SampleFormats[0];
        private static readonly ChannelLayouts[] ConstChannelLayouts = new ChannelLayouts[0];

        #endregion

        #region Constructor

        /// <inheritdoc />
        /// <summary>
        /// Default constructor.
        /// </summary>
        public mlp()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstSampleRates,
                   ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
        {
        }

        #endregion

        #region Public properties    
        /// <summary>
        /// This property has no DefaultValue attribute, unlike libopus, and the definition below
        /// passes null as its third argument.
        /// </summary>
        [Description("Request a specific channel layout from the decoder")]
        public ChannelLayouts? downmix
        {
            // The type is nullable, so the property can hold null and pass it to the store. Rename
            // this key together with the definition name.
            get { return Options.ChannelLayout["downmix"]; }
            set { Options.ChannelLayout["downmix"] = value; }
        }

        /// <summary>
        /// Option Definitions used to map AV Option properties from Decoders.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefChannelLayout(
                    "downmix",
                    "Request a specific channel layout from the decoder",
                    null,
                    AvOptionFlags.AudioParam | AvOptionFlags.Decoding)
            };
        #endregion

    } //End of class mlp
} //End of namespace Emby.Ffmpeg.Lib.AudioDecoders

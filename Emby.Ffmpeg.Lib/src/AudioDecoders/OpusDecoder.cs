/*
 * Registers the "opus" decoder and is the only class here that defines a decoder option,
 * apply_phase_inv. The static constructor builds the option definition list before any instance
 * exists. Each instance then reads and writes the option's value through Options.Bool, keyed by
 * the same nameof string used in the definition. This keeps the accessor and the definition in
 * step when the property is renamed.
 */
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
    public sealed class OpusDecoder : AudioDecoderBase
    {
        /// <summary>
        /// Flags attached to the apply_phase_inv definition, marking it as a decoding option and an
        /// audio parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam;
        private const string ConstKey = "opus";
        private const string ConstDescription = "Opus";
        /// <summary>
        /// Delay is set in addition to ChannelConf and DR1, and no other decoder here sets it.
        /// </summary>
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.ChannelConf | GeneralCaps.DR1;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
        private static readonly SampleRates[] ConstSampleRates =
        {
        };
        /// <summary>
        /// All three lists are empty, including sample formats, which differs from most decoders
        /// here.
        /// </summary>
        private static readonly SampleFormats[] ConstSampleFormats =
        {
        };
        private static readonly ChannelLayouts[] ConstChannelLayouts =
        {
        };

        /// <summary>
        /// This property has no initializer, because the static constructor assigns it.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The attributes repeat the definition's description and its default of true. If the
        /// default changes, both places must be updated.
        /// </summary>
        [Description("Apply intensity stereo phase inversion")]
        [DefaultValue(true)]
        public bool? apply_phase_inv
        {
            // Uses nameof so the lookup key always matches the name registered in
            // OptionDefinitions.
            get => Options.Bool[nameof(apply_phase_inv)];
            set => Options.Bool[nameof(apply_phase_inv)] = value;
        }

        /// <summary>
        /// The language runs this before the first instance is constructed, so OptionDefinitions is
        /// already set when the instance constructor passes it to the base.
        /// </summary>
        static OpusDecoder()
        {
            // The arguments are the name, the description, the default value true, the default's
            // text "True", and the option flags.
            OptionDefCollection collection = new OptionDefCollection
            {
                new OptionDefBool(nameof(apply_phase_inv),
                    "Apply intensity stereo phase inversion", true, "True", ConstFlags1),
            };
            OptionDefinitions = collection;
        }

        public OpusDecoder()
            : base(ConstKey,
                ConstDescription,
                ConstGeneralCaps,
                ConstThreadingCaps,
                ConstSampleRates,
                ConstSampleFormats,
                ConstChannelLayouts,
                OptionDefinitions)
        {
        }
    }
}

/*
 * Describes a cross-correlation filter over two audio streams and exposes its options as typed
 * properties. The constructor passes the filter key, description, two input pins, one output pin,
 * three feature flags and the static OptionDefinitions to AudioFilterBase. OptionDefinitions is a
 * static initializer, so it is built before the first instance passes it to the base. The size and
 * algo properties read and write the inherited Options store under the same keys that
 * OptionDefinitions declares, so each property name must stay in step with its definition.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class axcorrelate : AudioFilterBase
    {
        /// <summary>
        /// Member values 0 and 1 match the "slow" and "fast" entries of the "algo" definition, so a
        /// cast between the stored int and this enum keeps its meaning.
        /// </summary>
        public enum algoEnum
        {
            [Description("Slow algorithm")] slow = 0,
            [Description("Fast algorithm")] fast = 1
        }

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        private const string ConstKey = "axcorrelate";
        private const string ConstDescription = "Cross-correlate two audio streams";

        /// <summary>
        /// The pins are numbered 0 and 1 in array order, and each accepts planar float or planar
        /// double samples.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("axcorrelate0", 0, SampleFormats.FLTP, SampleFormats.DBLP),
            new AudioInputPin("axcorrelate1", 1, SampleFormats.FLTP, SampleFormats.DBLP)
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, SampleFormats.FLTP, SampleFormats.DBLP)
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public axcorrelate() :
            base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The size must lie between 2 and 131072 and defaults to 256; algo is limited to 0 to 1
        /// and defaults to 0 (slow).
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("size", "set segment size", 256,
                flags: AvOptionFlags.AudioParam | AvOptionFlags.Filtering, min: 2, max: 131072),

            new OptionDefEnum("algo", "set algorithm", 0, AvOptionFlags.AudioParam | AvOptionFlags.Filtering,
                0, 1, null,
                new EnumValueCollection()
                {
                    { 0, "slow", "slow algorithm", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 1, "fast", "fast algorithm", AvOptionFlags.AudioParam | AvOptionFlags.Filtering }
                })
        };

        [Description("Set segment size")]
        [DefaultValue(256)]
        public int? size
        {
            get => Options.Int["size"];
            set => Options.Int["size"] = value;
        }

        [Description("Set algorithm")]
        [DefaultValue(0)]
        public algoEnum? algo
        {
            // Casting a null int? to algoEnum? yields null, so an unset value passes through both
            // accessors unchanged.
            get => (algoEnum?)Options.Int["algo"];
            set => Options.Int["algo"] = (int?)value;
        }
    }
}

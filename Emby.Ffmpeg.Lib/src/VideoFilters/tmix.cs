/*
 * Describes the tmix filter, which mixes a run of successive video frames, with options for the
 * frame count, per-frame weights, scale and planes. The properties read and write the inherited
 * Options store through the Int, String and Float accessors, each under the key registered in the
 * static constructor. That constructor fills OptionDefinitions before the first instance reaches
 * VideoFilterBase. Slice threading and timeline are on, and pins are empty arrays.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class tmix : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = @"tmix";
        private const string ConstDescription = @"Mix successive video frames";
        private static readonly InputPin[] ConstInputs = { };
        private static readonly OutputPin[] ConstOutputs = { };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public tmix() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #region Options
        public static OptionDefCollection OptionDefinitions { get; }

        [Description("Set number of successive frames to mix")]
        [DefaultValue(3)]
        public int? frames { get => Options.Int["frames"]; set => Options.Int["frames"] = value; }

        [Description("Set weight for each frame")]
        [DefaultValue(null)]
        public string weights { get => Options.String["weights"]; set => Options.String["weights"] = value; }

        [Description("Set scale")]
        [DefaultValue(0)]
        public float? scale { get => Options.Float["scale"]; set => Options.Float["scale"] = value; }

        /// <summary>
        /// Here planes is a string option, unlike the integer planes of tmedian and tmidequalizer,
        /// so it is read and written through the String accessor.
        /// </summary>
        [Description("Set what planes to filter")]
        [DefaultValue(null)]
        public string planes { get => Options.String["planes"]; set => Options.String["planes"] = value; }

        static tmix()
        {
            OptionDefCollection Options = new OptionDefCollection();

            // frames defaults to 3 and is bounded from 1 to 1024.
            Options.Add(new OptionDefInt(@"frames", @"set number of successive frames to mix", 3, ConstFlags1, 1, 1024));
            // weights is free text with no default, and its format is not checked here.
            Options.Add(new OptionDefString(@"weights", @"set weight for each frame", null, ConstFlags1));
            // scale defaults to 0 within a range of 0 to 32767.
            Options.Add(new OptionDefFloat(@"scale", @"set scale", 0, ConstFlags1, 0, 32767));
            Options.Add(new OptionDefString(@"planes", @"set what planes to filter", null, ConstFlags1));

            OptionDefinitions = Options;
        }
        #endregion
    }
}

/*
 * Describes the tlut2 filter, which computes a lookup table from two successive frames, with four
 * string options c0 to c3, one expression per component. Each property reads and writes the
 * inherited Options store through its String accessor, under the same key registered in the static
 * constructor. That constructor runs before the first instance, so OptionDefinitions is ready for
 * the VideoFilterBase constructor. Both slice threading and timeline support are enabled, and pins
 * are empty arrays.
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
    public sealed class tlut2 : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = @"tlut2";
        private const string ConstDescription = @"Compute and apply a lookup table from two successive frames";
        private static readonly InputPin[] ConstInputs = { };
        private static readonly OutputPin[] ConstOutputs = { };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public tlut2() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #region Options
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Each cN property must use the same key as its OptionDefString, since the accessor looks
        /// the value up by that string.
        /// </summary>
        [Description("Set component #0 expression")]
        [DefaultValue(null)]
        public string c0 { get => Options.String["c0"]; set => Options.String["c0"] = value; }

        [Description("Set component #1 expression")]
        [DefaultValue(null)]
        public string c1 { get => Options.String["c1"]; set => Options.String["c1"] = value; }

        [Description("Set component #2 expression")]
        [DefaultValue(null)]
        public string c2 { get => Options.String["c2"]; set => Options.String["c2"] = value; }

        [Description("Set component #3 expression")]
        [DefaultValue(null)]
        public string c3 { get => Options.String["c3"]; set => Options.String["c3"] = value; }

        static tlut2()
        {
            OptionDefCollection Options = new OptionDefCollection();

            // None of the four definitions has a default or a range. The expressions are kept as
            // plain text and are not parsed here.
            Options.Add(new OptionDefString(@"c0", @"set component #0 expression", null, ConstFlags1));
            Options.Add(new OptionDefString(@"c1", @"set component #1 expression", null, ConstFlags1));
            Options.Add(new OptionDefString(@"c2", @"set component #2 expression", null, ConstFlags1));
            Options.Add(new OptionDefString(@"c3", @"set component #3 expression", null, ConstFlags1));

            OptionDefinitions = Options;
        }
        #endregion
    }
}

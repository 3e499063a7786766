using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters.Pins.TypeConstraints;
using Emby.Ffmpeg.Model.Options.Collections;

// GENERATOR: define --> VideoFilter --> [{"Key":"lut2","Name":"Compute and apply a lookup table from two video inputs"},{"Description":"Set component #0 expression","Key":"c0","Name":"c0","ValueType":"String"},{"Description":"Set component #1 expression","Key":"c1","Name":"c1","ValueType":"String"},{"Description":"Set component #2 expression","Key":"c2","Name":"c2","ValueType":"String"},{"Description":"Set component #3 expression","Key":"c3","Name":"c3","ValueType":"String"},{"DefaultValue":0,"Description":"Set output depth","Key":"d","Name":"d","ValueType":"Int"}]
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Compute and apply a lookup table from two video inputs.
    /// </summary>
    [Serializable]
    public sealed class lut2 : VideoFilterBase
    {
        /// <summary>
        /// Flags for the c0 to c3 expression strings and the integer d, whose default is 0.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// This is the FFmpeg filter name, passed to the base class as the key, so it must be
        /// spelled exactly as FFmpeg expects.
        /// </summary>
        private const string ConstKey = "lut2";
        /// <summary>
        /// Keep this text the same as the generator line and the class summary.
        /// </summary>
        private const string ConstDescription = "Compute and apply a lookup table from two video inputs";

        private static readonly InputPin[] ConstInputs = { new InputPin("srcx", MediaType.Video, false), new InputPin("srcy", MediaType.Video, false) };
        private static readonly OutputPin[] ConstOutputs = { new OutputPin("default", MediaType.Video, PinTypeConstraints.OutputDefault) };

        /// <summary>
        /// Slice threading lets FFmpeg divide each frame among several threads.
        /// </summary>
        private const bool ConstSliceThreading = true;
        /// <summary>
        /// Unlike the other filters in this group, timeline support is off here, so no enable
        /// expression can limit when the filter runs.
        /// </summary>
        private const bool ConstTimeline = false;
        /// <summary>
        /// With commands off, the expressions and depth are fixed once the graph is built. The
        /// three flags are positional bools in the base call, so keep their order.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="lut2"/> filter.
        /// </summary>
        public lut2()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions that define valid options for this <see cref="lut2"/> filter.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Sets the value of the c0 option (Set component #0 expression).
        /// </summary>
        [Description("Set component #0 expression")]
        [DefaultValue(null)]
        public string c0 { get => Options.String["c0"]; set => Options.String["c0"] = value; }

        /// <summary>
        /// Sets the value of the c1 option (Set component #1 expression).
        /// </summary>
        [Description("Set component #1 expression")]
        [DefaultValue(null)]
        public string c1 { get => Options.String["c1"]; set => Options.String["c1"] = value; }

        /// <summary>
        /// Sets the value of the c2 option (Set component #2 expression).
        /// </summary>
        [Description("Set component #2 expression")]
        [DefaultValue(null)]
        public string c2 { get => Options.String["c2"]; set => Options.String["c2"] = value; }

        /// <summary>
        /// Sets the value of the c3 option (Set component #3 expression).
        /// </summary>
        [Description("Set component #3 expression")]
        [DefaultValue(null)]
        public string c3 { get => Options.String["c3"]; set => Options.String["c3"] = value; }

        /// <summary>
        /// Sets the value of the d option (Set output depth).
        /// </summary>
        [Description("Set output depth")]
        [DefaultValue(0)]
        public int? d { get => Options.Int["d"]; set => Options.Int["d"] = value; }

    }

}

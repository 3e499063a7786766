using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters.Pins.TypeConstraints;
using Emby.Ffmpeg.Model.Options.Collections;

// GENERATOR: define --> VideoFilter --> [{"Key":"lutrgb","Name":"Compute and apply a lookup table to the RGB input video"},{"Description":"Set component #0 expression","Key":"c0","Name":"c0","ValueType":"String"},{"Description":"Set component #1 expression","Key":"c1","Name":"c1","ValueType":"String"},{"Description":"Set component #2 expression","Key":"c2","Name":"c2","ValueType":"String"},{"Description":"Set component #3 expression","Key":"c3","Name":"c3","ValueType":"String"},{"Description":"Set Y expression","Key":"y","Name":"y","ValueType":"String"},{"Description":"Set U expression","Key":"u","Name":"u","ValueType":"String"},{"Description":"Set V expression","Key":"v","Name":"v","ValueType":"String"},{"Description":"Set R expression","Key":"r","Name":"r","ValueType":"String"},{"Description":"Set G expression","Key":"g","Name":"g","ValueType":"String"},{"Description":"Set B expression","Key":"b","Name":"b","ValueType":"String"},{"Description":"Set A expression","Key":"a","Name":"a","ValueType":"String"}]
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Compute and apply a lookup table to the RGB input video.
    /// </summary>
    [Serializable]
    public sealed class lutrgb : VideoFilterBase
    {
        /// <summary>
        /// Flags for the eleven string expressions. c0 to c3 name components by index, while r, g,
        /// b, a and y, u, v name them by letter. Each is stored under its own key, and all of them
        /// default to null.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// This is the FFmpeg filter name. lutyuv has the same options and differs only in this key
        /// and the description, so the key alone decides which filter the table is built for.
        /// </summary>
        private const string ConstKey = "lutrgb";
        /// <summary>
        /// Keep this text the same as the generator line and the class summary.
        /// </summary>
        private const string ConstDescription = "Compute and apply a lookup table to the RGB input video";

        /// <summary>
        /// This static array is shared by all instances. It holds the one video input whose
        /// components the expressions map.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new InputPin("default", MediaType.Video, false) };
        /// <summary>
        /// The single video output uses the default output constraint.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new OutputPin("default", MediaType.Video, PinTypeConstraints.OutputDefault) };

        /// <summary>
        /// Each frame may be split into slices worked on by separate threads.
        /// </summary>
        private const bool ConstSliceThreading = true;
        /// <summary>
        /// Timeline support is on, so FFmpeg's enable expression can limit when the table applies.
        /// </summary>
        private const bool ConstTimeline = true;
        /// <summary>
        /// Commands are off, so the expressions stay fixed once the graph is built. Keep the three
        /// positional bools in the order the base constructor takes them.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="lutrgb"/> filter.
        /// </summary>
        public lutrgb()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions that define valid options for this <see cref="lutrgb"/> filter.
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
        /// Sets the value of the y option (Set Y expression).
        /// </summary>
        [Description("Set Y expression")]
        [DefaultValue(null)]
        public string y { get => Options.String["y"]; set => Options.String["y"] = value; }

        /// <summary>
        /// Sets the value of the u option (Set U expression).
        /// </summary>
        [Description("Set U expression")]
        [DefaultValue(null)]
        public string u { get => Options.String["u"]; set => Options.String["u"] = value; }

        /// <summary>
        /// Sets the value of the v option (Set V expression).
        /// </summary>
        [Description("Set V expression")]
        [DefaultValue(null)]
        public string v { get => Options.String["v"]; set => Options.String["v"] = value; }

        /// <summary>
        /// Sets the value of the r option (Set R expression).
        /// </summary>
        [Description("Set R expression")]
        [DefaultValue(null)]
        public string r { get => Options.String["r"]; set => Options.String["r"] = value; }

        /// <summary>
        /// Sets the value of the g option (Set G expression).
        /// </summary>
        [Description("Set G expression")]
        [DefaultValue(null)]
        public string g { get => Options.String["g"]; set => Options.String["g"] = value; }

        /// <summary>
        /// Sets the value of the b option (Set B expression).
        /// </summary>
        [Description("Set B expression")]
        [DefaultValue(null)]
        public string b { get => Options.String["b"]; set => Options.String["b"] = value; }

        /// <summary>
        /// Sets the value of the a option (Set A expression).
        /// </summary>
        [Description("Set A expression")]
        [DefaultValue(null)]
        public string a { get => Options.String["a"]; set => Options.String["a"] = value; }

    }

}

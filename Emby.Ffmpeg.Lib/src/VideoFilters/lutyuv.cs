using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Definitions;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters.Pins.TypeConstraints;
using Emby.Ffmpeg.Model.Options.Collections;

// GENERATOR: define --> VideoFilter --> [{"Key":"lutyuv","Name":"Compute and apply a lookup table to the YUV input video"},{"Description":"Set component #0 expression","Key":"c0","Name":"c0","ValueType":"String"},{"Description":"Set component #1 expression","Key":"c1","Name":"c1","ValueType":"String"},{"Description":"Set component #2 expression","Key":"c2","Name":"c2","ValueType":"String"},{"Description":"Set component #3 expression","Key":"c3","Name":"c3","ValueType":"String"},{"Description":"Set Y expression","Key":"y","Name":"y","ValueType":"String"},{"Description":"Set U expression","Key":"u","Name":"u","ValueType":"String"},{"Description":"Set V expression","Key":"v","Name":"v","ValueType":"String"},{"Description":"Set R expression","Key":"r","Name":"r","ValueType":"String"},{"Description":"Set G expression","Key":"g","Name":"g","ValueType":"String"},{"Description":"Set B expression","Key":"b","Name":"b","ValueType":"String"},{"Description":"Set A expression","Key":"a","Name":"a","ValueType":"String"}]
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Compute and apply a lookup table to the YUV input video.
    /// </summary>
    [Serializable]
    public sealed class lutyuv : VideoFilterBase
    {
        /// <summary>
        /// Flags for the same eleven expressions as lutrgb. The c0 to c3 options address components
        /// by index, the letter options by name. Each option has its own key and defaults to null.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// This is the FFmpeg filter name. It is the only thing besides the description that sets
        /// this class apart from lutrgb, so a typo here silently points at a different filter or
        /// none.
        /// </summary>
        private const string ConstKey = "lutyuv";
        /// <summary>
        /// Keep this text the same as the generator line and the class summary.
        /// </summary>
        private const string ConstDescription = "Compute and apply a lookup table to the YUV input video";

        /// <summary>
        /// This array is static, so every instance passes the same array to the base class. Its one
        /// video input supplies the planes the expressions map.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new InputPin("default", MediaType.Video, false) };
        /// <summary>
        /// The single video output uses the default output constraint.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new OutputPin("default", MediaType.Video, PinTypeConstraints.OutputDefault) };

        /// <summary>
        /// FFmpeg may process slices of each frame on separate threads.
        /// </summary>
        private const bool ConstSliceThreading = true;
        /// <summary>
        /// With timeline support, an enable expression can switch the lookup on only for chosen
        /// times.
        /// </summary>
        private const bool ConstTimeline = true;
        /// <summary>
        /// Without command support, no expression can be changed while running. The three bools are
        /// passed by position, so swapping them compiles unnoticed.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="lutyuv"/> filter.
        /// </summary>
        public lutyuv()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions that define valid options for this <see cref="lutyuv"/> filter.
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

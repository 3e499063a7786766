/*
 * Wraps the drawgrid video filter as a typed object. The constructor hands the filter's key,
 * description, pin arrays, capability booleans and the shared OptionDefinitions to
 * VideoFilterBase. After that, each public property reads or writes one entry of the inherited
 * Options store under a fixed string key. Every option except replace is kept as a string, so
 * values are passed through without being parsed here.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;

namespace Emby.Ffmpeg.Lib.VideoFilters {

    [Serializable]
    public sealed class drawgrid : VideoFilterBase {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "drawgrid";

        private const string ConstDescription = "Draw a colored grid on the input video";
        private static readonly InputPin[] ConstInputs = null;
        private static readonly OutputPin[] ConstOutputs = null;

        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        /// <summary>
        /// Arguments follow the base constructor's parameter order, and the static fields it reads
        /// are initialized before any instance is built.
        /// </summary>
        public drawgrid() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) {}

        public static OptionDefCollection OptionDefinitions { get; }

        [Description("Set horizontal offset")]
        [DefaultValue(null)]
        public string x { get => Options.String["x"];set => Options.String["x"] = value; }

        [Description("Set vertical offset")]
        [DefaultValue(null)]
        public string y { get => Options.String["y"];set => Options.String["y"] = value; }

        [Description("Set width of grid cell")]
        [DefaultValue(null)]
        public string width { get => Options.String["width"];set => Options.String["width"] = value; }

        /// <summary>
        /// w, h, c and t are stored under their own keys, separate from width, height, color and
        /// thickness, so setting one member of a pair leaves the other entry unchanged.
        /// </summary>
        [Description("Set width of grid cell")]
        [DefaultValue(null)]
        public string w { get => Options.String["w"];set => Options.String["w"] = value; }

        [Description("Set height of grid cell")]
        [DefaultValue(null)]
        public string height { get => Options.String["height"];set => Options.String["height"] = value; }

        [Description("Set height of grid cell")]
        [DefaultValue(null)]
        public string h { get => Options.String["h"];set => Options.String["h"] = value; }

        [Description("Set color of the grid")]
        [DefaultValue(null)]
        public string color { get => Options.String["color"];set => Options.String["color"] = value; }

        [Description("Set color of the grid")]
        [DefaultValue(null)]
        public string c { get => Options.String["c"];set => Options.String["c"] = value; }

        [Description("Set grid line thickness")]
        [DefaultValue(null)]
        public string thickness { get => Options.String["thickness"];set => Options.String["thickness"] = value; }

        [Description("Set grid line thickness")]
        [DefaultValue(null)]
        public string t { get => Options.String["t"];set => Options.String["t"] = value; }

        /// <summary>
        /// This is the only non-string option here. It goes through the Bool indexer, and assigning
        /// null passes null to that indexer rather than false.
        /// </summary>
        [Description("Replace color & alpha")]
        [DefaultValue(false)]
        public bool? replace { get => Options.Bool["replace"];set => Options.Bool["replace"] = value; }
    }
}

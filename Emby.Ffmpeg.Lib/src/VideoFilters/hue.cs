/*
 * Describes the hue filter. Constant metadata goes to the VideoFilterBase constructor. Three
 * string properties hold the hue angle, saturation and brightness in Options.String as expression
 * text rather than as numbers.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    ///<summary>
    ///Originally from: https://ffmpeg.org/ffmpeg-all.html#hue
    ///Adjust the hue and saturation of the input video
    ///</summary>
    [System.Serializable]
    public sealed class hue : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "hue";
        private const string ConstDescription = "Adjust the hue and saturation of the input video";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading is reported as false while timeline support is true.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        ///<summary>
        ///Constructors
        ///</summary>
        public hue() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        ///<summary>
        ///FFmpeg Option Definitions
        ///</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        /// <summary>
        /// h carries no DefaultValue attribute, while s and b carry a null default. All three keep
        /// the expression as raw text, for example h = "45", and these setters do no parsing or
        /// range check.
        /// </summary>
        [System.ComponentModel.Description("Set the hue angle degrees expression")]
        public string h { get => Options.String["h"]; set => Options.String["h"] = value; }

        [System.ComponentModel.Description("Set the saturation expression")]
        [System.ComponentModel.DefaultValue(null)]
        public string s { get => Options.String["s"]; set => Options.String["s"] = value; }

        [System.ComponentModel.Description("Set the brightness expression")]
        [System.ComponentModel.DefaultValue(null)]
        public string b { get => Options.String["b"]; set => Options.String["b"] = value; }
    }
}

/*
 * Describes the hqx magnification filter. Its key, text, pins and a single integer option
 * definition are fed to the VideoFilterBase constructor. The n property reads and writes that
 * option through Options.Int. Both pins list bgra as their only color format, so the metadata
 * advertises no other format on either side.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    ///<summary>
    ///Originally from: https://ffmpeg.org/ffmpeg-all.html#hqx
    ///Scale the input by 2, 3 or 4 using the hq*x magnification algorithm
    ///</summary>
    [System.Serializable]
    public sealed class hqx : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "hqx";
        private const string ConstDescription = "Scale the input by 2, 3 or 4 using the hq*x magnification algorithm";
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, new[] { ColorFormats.bgra }),
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[] { ColorFormats.bgra }),
        };
        private const bool ConstSliceThreading = true;
        /// <summary>
        /// Timeline support is reported as false while slice threading is true.
        /// </summary>
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        ///<summary>
        ///Constructors
        ///</summary>
        public hqx() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        ///<summary>
        ///FFmpeg Option Definitions
        ///</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new Model.Options.Definitions.OptionDefInt("n", "set scale factor", 3, ConstFlags1, 2, 4),
        };

        /// <summary>
        /// n is the scale factor. The definition above gives a default of 3 and bounds of 2 to 4,
        /// matching the three magnifications in the description. For example, n = 2 turns a 320x240
        /// frame into 640x480.
        /// </summary>
        [System.ComponentModel.Description("Set scale factor")]
        [System.ComponentModel.DefaultValue(3)]
        public int? n { get => Options.Int["n"]; set => Options.Int["n"] = value; }
    }
}

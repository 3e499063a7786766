/*
 * Describes the hsvkey filter, which turns colors in a chosen HSV range into transparency while
 * working on YUV input. Constant metadata goes to the VideoFilterBase constructor. Five nullable
 * float properties store hue, saturation, value, similarity and blend by name in Options.Float.
 * The layout mirrors the gray-out variant, differing in key, description and the wording of two
 * option descriptions.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    ///<summary>
    ///Originally from: https://ffmpeg.org/ffmpeg-all.html#hsvkey
    ///Turns a certain HSV range into transparency. Operates on YUV colors.
    ///</summary>
    [System.Serializable]
    public sealed class hsvkey : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "hsvkey";
        private const string ConstDescription = "Turns a certain HSV range into transparency. Operates on YUV colors";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading and timeline are flagged true and runtime commands false, handed as they
        /// are to the base constructor.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        ///<summary>
        ///Constructors
        ///</summary>
        public hsvkey() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        ///<summary>
        ///FFmpeg Option Definitions
        ///</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        /// <summary>
        /// hue, sat and val pick the color to be keyed out, each with an attribute default of 0.
        /// Each one is stored separately under its own key.
        /// </summary>
        [System.ComponentModel.Description("Set the hue value")]
        [System.ComponentModel.DefaultValue(0)]
        public float? hue { get => Options.Float["hue"]; set => Options.Float["hue"] = value; }

        [System.ComponentModel.Description("Set the saturation value")]
        [System.ComponentModel.DefaultValue(0)]
        public float? sat { get => Options.Float["sat"]; set => Options.Float["sat"] = value; }

        [System.ComponentModel.Description("Set the value value")]
        [System.ComponentModel.DefaultValue(0)]
        public float? val { get => Options.Float["val"]; set => Options.Float["val"] = value; }

        /// <summary>
        /// similarity defaults to 0.01, the one non-zero default in this class. The attribute holds
        /// a double literal while the stored option is a float.
        /// </summary>
        [System.ComponentModel.Description("Set the hsvkey similarity value")]
        [System.ComponentModel.DefaultValue(0.01)]
        public float? similarity { get => Options.Float["similarity"]; set => Options.Float["similarity"] = value; }

        /// <summary>
        /// blend defaults to 0 and uses the key "blend" in the same float store as the rest.
        /// </summary>
        [System.ComponentModel.Description("Set the hsvkey blend value")]
        [System.ComponentModel.DefaultValue(0)]
        public float? blend { get => Options.Float["blend"]; set => Options.Float["blend"] = value; }
    }
}

/*
 * Describes the hsvhold filter, which turns colors in a chosen HSV range to gray. Constant
 * metadata goes to the VideoFilterBase constructor. Five nullable float properties store hue,
 * saturation, value, similarity and blend by name in Options.Float. The target color is given by
 * hue, sat and val, while similarity and blend tune how the match is applied.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    ///<summary>
    ///Originally from: https://ffmpeg.org/ffmpeg-all.html#hsvhold
    ///Turns a certain HSV range into gray
    ///</summary>
    [System.Serializable]
    public sealed class hsvhold : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "hsvhold";
        private const string ConstDescription = "Turns a certain HSV range into gray";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading and timeline are flagged true and commands false, passed unchanged to
        /// the base constructor.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        ///<summary>
        ///Constructors
        ///</summary>
        public hsvhold() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        ///<summary>
        ///FFmpeg Option Definitions
        ///</summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        /// <summary>
        /// hue, sat and val together name the target color, and each defaults to 0 in its
        /// attribute. Setting one leaves the other two untouched, since each uses its own key.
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
        /// similarity is the only property here with a non-zero default, 0.01. The attribute holds
        /// a double literal while the property is a float, so the metadata and the stored value
        /// differ in precision.
        /// </summary>
        [System.ComponentModel.Description("Set the hsvhold similarity value")]
        [System.ComponentModel.DefaultValue(0.01)]
        public float? similarity { get => Options.Float["similarity"]; set => Options.Float["similarity"] = value; }

        /// <summary>
        /// blend defaults to 0 and, like the others, is stored under the key spelled exactly as the
        /// property name.
        /// </summary>
        [System.ComponentModel.Description("Set the hsvhold blend value")]
        [System.ComponentModel.DefaultValue(0)]
        public float? blend { get => Options.Float["blend"]; set => Options.Float["blend"] = value; }
    }
}

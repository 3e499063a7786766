/*
 * Describes the tile filter, which combines successive frames into one grid image, and exposes
 * seven options: grid layout, frame count, margin, padding, fill color, overlap and initial
 * padding. Each property is a typed view over the inherited Options store, using the ImageSize,
 * Int or Color accessor that matches the definition type registered under the same key in the
 * static constructor. The static constructor runs before the first instance, so OptionDefinitions
 * is filled when the constructor hands it to VideoFilterBase. Pins are empty arrays, and slice
 * threading, timeline and commands are all off.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
using System.Drawing;

using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class tile : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = @"tile";
        private const string ConstDescription = @"Tile several successive frames together";
        private static readonly InputPin[] ConstInputs = { };
        private static readonly OutputPin[] ConstOutputs = { };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public tile() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #region Options
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Stored as a System.Drawing.Size through the ImageSize accessor, matching the
        /// OptionDefImageSize definition of layout, which carries no range.
        /// </summary>
        [Description("Set grid size")]
        [DefaultValue(null)]
        public Size? layout { get => Options.ImageSize["layout"]; set => Options.ImageSize["layout"] = value; }

        [Description("Set maximum number of frame to render")]
        [DefaultValue(0)]
        public int? nb_frames { get => Options.Int["nb_frames"]; set => Options.Int["nb_frames"] = value; }

        [Description("Set outer border margin in pixels")]
        [DefaultValue(0)]
        public int? margin { get => Options.Int["margin"]; set => Options.Int["margin"] = value; }

        [Description("Set inner border thickness in pixels")]
        [DefaultValue(0)]
        public int? padding { get => Options.Int["padding"]; set => Options.Int["padding"] = value; }

        [Description("Set the color of the unused area")]
        [DefaultValue(null)]
        public string color { get => Options.Color["color"]; set => Options.Color["color"] = value; }

        [Description("Set how many frames to overlap for each render")]
        [DefaultValue(0)]
        public int? overlap { get => Options.Int["overlap"]; set => Options.Int["overlap"] = value; }

        [Description("Set how many frames to initially pad")]
        [DefaultValue(0)]
        public int? init_padding { get => Options.Int["init_padding"]; set => Options.Int["init_padding"] = value; }

        static tile()
        {
            OptionDefCollection Options = new OptionDefCollection();

            Options.Add(new OptionDefImageSize(@"layout", @"set grid size", null, ConstFlags1));
            // nb_frames gets no bounds, unlike the other integer options here.
            Options.Add(new OptionDefInt(@"nb_frames", @"set maximum number of frame to render", null, ConstFlags1));
            // margin and padding share a range of 0 to 1024 pixels.
            Options.Add(new OptionDefInt(@"margin", @"set outer border margin in pixels", null, ConstFlags1, 0, 1024));
            Options.Add(new OptionDefInt(@"padding", @"set inner border thickness in pixels", null, ConstFlags1, 0, 1024));
            // color uses the Color definition and accessor, so its property is a string rather
            // than a numeric type.
            Options.Add(new OptionDefColor(@"color", @"set the color of the unused area", null, ConstFlags1));
            // overlap and init_padding accept any non-negative int up to int.MaxValue.
            Options.Add(new OptionDefInt(@"overlap", @"set how many frames to overlap for each render", null, ConstFlags1, 0, int.MaxValue));
            Options.Add(new OptionDefInt(@"init_padding", @"set how many frames to initially pad", null, ConstFlags1, 0, int.MaxValue));

            OptionDefinitions = Options;
        }
        #endregion
    }
}

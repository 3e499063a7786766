/*
 * Describes the rotate video filter as a typed object. The constructor hands its constants and
 * option table to VideoFilterBase, with one default video input pin and one default output pin
 * over all color formats. Of its nine options, eight are strings with null defaults, forming
 * long-name and short-alias pairs for angle, output width, output height and fill color. The ninth
 * is bilinear, a bool that defaults to true. Each property reads and writes its own key in the
 * inherited Options store: the string properties through Options.String, and bilinear through
 * Options.Bool.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class rotate : VideoFilterBase
    {
        /// <summary>
        /// Shared by all nine options: each is flagged as a video parameter used for filtering.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "rotate";
        private const string ConstDescription = "Rotate the input image";
        /// <summary>
        /// A single input pin named default at index 0 that accepts every format in
        /// AllColorFormats; a matching output pin follows.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// Unlike the blur and scale filters, slice threading is turned on here; timeline support
        /// is on and runtime commands are off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// The key and description are literals equal to ConstKey and ConstDescription, so both
        /// must be edited together.
        /// </summary>
        public rotate() : base("rotate", "Rotate the input image", ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// Width and height are described as expressions, so they are held as strings rather than
        /// numbers; the null defaults mean this table supplies no value for any string option.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(new OptionDefBase[]
        {
            new OptionDefString("angle", "set angle (in radians)", null, ConstFlags1),
            new OptionDefString("a", "set angle (in radians)", null, ConstFlags1),
            new OptionDefString("out_w", "set output width expression", null, ConstFlags1),
            new OptionDefString("ow", "set output width expression", null, ConstFlags1),
            new OptionDefString("out_h", "set output height expression", null, ConstFlags1),
            new OptionDefString("oh", "set output height expression", null, ConstFlags1),
            new OptionDefString("fillcolor", "set background fill color", null, ConstFlags1),
            new OptionDefString("c", "set background fill color", null, ConstFlags1),
            new OptionDefBool("bilinear", "use bilinear interpolation", true, ConstFlags1),
        });

        #region Properties
        /// <summary>
        /// set angle (in radians)
        /// </summary>
        [DefaultValue(null)]
        [Description("Set angle (in radians)")]
        public string angle
        {
            // Null and any text are passed to Options.String as given, with no parsing or checking
            // in this class.
            get => this.Options.String["angle"];
            set => this.Options.String["angle"] = value;
        }

        /// <summary>
        /// set angle (in radians)
        /// </summary>
        [DefaultValue(null)]
        [Description("Set angle (in radians)")]
        public string AngleAlias
        {
            // Alias key a is a separate entry from angle; setting one leaves the other as it was
            // in this class.
            get => this.Options.String["a"];
            set => this.Options.String["a"] = value;
        }

        /// <summary>
        /// set output width expression
        /// </summary>
        [DefaultValue(null)]
        [Description("Set output width expression")]
        public string out_w
        {
            // Holds the output width as text under key out_w.
            get => this.Options.String["out_w"];
            set => this.Options.String["out_w"] = value;
        }

        /// <summary>
        /// set output width expression
        /// </summary>
        [DefaultValue(null)]
        [Description("Set output width expression")]
        public string OutputWidthAlias
        {
            // Alias key ow, stored apart from out_w.
            get => this.Options.String["ow"];
            set => this.Options.String["ow"] = value;
        }

        /// <summary>
        /// set output height expression
        /// </summary>
        [DefaultValue(null)]
        [Description("Set output height expression")]
        public string out_h
        {
            // Holds the output height as text under key out_h.
            get => this.Options.String["out_h"];
            set => this.Options.String["out_h"] = value;
        }

        /// <summary>
        /// set output height expression
        /// </summary>
        [DefaultValue(null)]
        [Description("Set output height expression")]
        public string OutputHeightAlias
        {
            // Alias key oh, stored apart from out_h.
            get => this.Options.String["oh"];
            set => this.Options.String["oh"] = value;
        }

        /// <summary>
        /// set background fill color
        /// </summary>
        [DefaultValue(null)]
        [Description("Set background fill color")]
        public string fillcolor
        {
            // Fill color is kept as text, so any color format is passed on unchanged.
            get => this.Options.String["fillcolor"];
            set => this.Options.String["fillcolor"] = value;
        }

        /// <summary>
        /// set background fill color
        /// </summary>
        [DefaultValue(null)]
        [Description("Set background fill color")]
        public string FillColorAlias
        {
            // Alias key c, kept separately from fillcolor.
            get => this.Options.String["c"];
            set => this.Options.String["c"] = value;
        }

        /// <summary>
        /// use bilinear interpolation
        /// </summary>
        [DefaultValue(true)]
        [Description("Use bilinear interpolation")]
        public bool? bilinear
        {
            // Nullable, so null can be stored; the default of true lives in the option table and
            // the attribute, not in this getter.
            get => this.Options.Bool["bilinear"];
            set => this.Options.Bool["bilinear"] = value;
        }
        #endregion
    }
}

/*
 * Declares the "pad_opencl" filter for the filter model. It has the same description as pad, but
 * its single input and output pins accept only ColorFormats.opencl frames. Options are passed to
 * VideoFilterBase through a static table, and typed properties read and write them by key. Unlike
 * pad, w and h are full definitions of their own rather than old names, and there is no eval
 * option.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;
using Emby.Media.Model.Types;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Pad the input video
    /// </summary>
    [System.Serializable()]
    public sealed class pad_opencl : VideoFilterBase
    {
        #region 'Definition properties'

        /// <summary>
        /// Every definition in this filter's table uses these flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "pad_opencl";
        /// <summary>
        /// Identical to pad's description, so only the key tells the two filters apart.
        /// </summary>
        private const string ConstDescription = "Pad the input video";

        /// <summary>
        /// The pin is built with the literal "default", index 0 and a format list holding only
        /// ColorFormats.opencl, so this input is declared for OpenCL frames alone.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.opencl })
        };
        /// <summary>
        /// The output is restricted to the same single format as the input, so frames leave in the
        /// OpenCL format they arrived in.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.opencl })
        };

        /// <summary>
        /// All three capability flags are false, the same as pad. They are passed to the base in
        /// the order slice threading, timeline, commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Passes the shared static OptionDefinitions table to the base, in the same argument order
        /// as the other filters.
        /// </summary>
        public pad_opencl() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        #endregion

        /// <summary>
        /// width/w and height/h are four separate string definitions, each with a null default, and
        /// each matching property reads its own key. aspect is built from explicit Rational casts
        /// of 0 and short.MaxValue for its default, minimum and maximum, instead of the
        /// two-argument constructor that pad uses.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("width", "set the pad area width", null, ConstFlags1),
            new OptionDefString("w", "set the pad area width", null, ConstFlags1),
            new OptionDefString("height", "set the pad area height", null, ConstFlags1),
            new OptionDefString("h", "set the pad area height", null, ConstFlags1),
            new OptionDefString("x", "set the x offset for the input image position", null, ConstFlags1),
            new OptionDefString("y", "set the y offset for the input image position", null, ConstFlags1),
            new OptionDefColor("color", "set the color of the padded area border", null, ConstFlags1),
            new OptionDefRational("aspect", "pad to fit an aspect instead of a resolution", (Rational)0, ConstFlags1, (Rational)0, (Rational)short.MaxValue)
        };

        /// <summary>
        /// Set the pad area width
        /// </summary>
        [Description("Set the pad area width")]
        [DefaultValue(null)]
        public string width { get { return Options.String["width"]; } set { Options.String["width"] = value; } }

        /// <summary>
        /// Set the pad area width
        /// </summary>
        [Description("Set the pad area width")]
        [DefaultValue(null)]
        public string w { get { return Options.String["w"]; } set { Options.String["w"] = value; } }

        /// <summary>
        /// Set the pad area height
        /// </summary>
        [Description("Set the pad area height")]
        [DefaultValue(null)]
        public string height { get { return Options.String["height"]; } set { Options.String["height"] = value; } }

        /// <summary>
        /// Set the pad area height
        /// </summary>
        [Description("Set the pad area height")]
        [DefaultValue(null)]
        public string h { get { return Options.String["h"]; } set { Options.String["h"] = value; } }

        /// <summary>
        /// Set the x offset for the input image position
        /// </summary>
        [Description("Set the x offset for the input image position")]
        [DefaultValue(null)]
        public string x { get { return Options.String["x"]; } set { Options.String["x"] = value; } }

        /// <summary>
        /// Set the y offset for the input image position
        /// </summary>
        [Description("Set the y offset for the input image position")]
        [DefaultValue(null)]
        public string y { get { return Options.String["y"]; } set { Options.String["y"] = value; } }

        /// <summary>
        /// Set the color of the padded area border
        /// </summary>
        [Description("Set the color of the padded area border")]
        [DefaultValue(null)]
        public string color { get { return Options.Color["color"]; } set { Options.Color["color"] = value; } }

        /// <summary>
        /// Pad to fit an aspect instead of a resolution
        /// </summary>
        [Description("Pad to fit an aspect instead of a resolution")]
        [DefaultValue(0)]
        public Rational? aspect { get { return Options.Rational["aspect"]; } set { Options.Rational["aspect"] = value; } }
    }
}

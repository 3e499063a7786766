/*
 * Describes the ffmpeg "find_rect" video filter. Its settings name an object bitmap file, a match
 * threshold, a mipmap count, a search box given by xmin, ymin, xmax and ymax, and a discard
 * switch. Each typed property reads and writes the inherited Options store under the same key as
 * its definition. Ranges are declared only in the definitions, and the properties do no checking
 * of their own. The constructor passes the constants and definitions to VideoFilterBase.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class find_rect.
    /// </summary>
    [Serializable]
    public sealed class find_rect : VideoFilterBase
    {
        #region Avfilter Members

        #region Private Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "find_rect";
        private const string ConstDescription = "Find a user specified object";
        /// <summary>
        /// Unlike filters that take AllColorFormats, this one accepts only the two 4:2:0 formats
        /// listed here on input, and its output offers the same pair.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.yuv420p, ColorFormats.yuvj420p }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.yuv420p, ColorFormats.yuvj420p }) };
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline, slice threading and commands are all declared unsupported.
        /// </summary>
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Private Fields

        #endregion Avfilter Members

        #region Public Properties

        /// <summary>
        /// Gets the option defs.
        /// </summary>
        /// <value>The option defs.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(new OptionDefBase[]
            {
                new OptionDefString("object", "object bitmap filename", null, ConstFlags1),
                new OptionDefFloat("threshold", "set threshold", 0.5, ConstFlags1, 0.00, 1.00),
                new OptionDefInt("mipmaps", "set mipmaps", 3, ConstFlags1, 1, 5),
                new OptionDefInt("xmin", "", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefInt("ymin", "", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefInt("xmax", "", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefInt("ymax", "", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefBool("discard", "", false, "False", ConstFlags1),
            });

        #region Parameters

        /// <summary>
        /// Gets or sets the object.
        /// </summary>
        /// <value>The object.</value>
        [Description("Object bitmap filename")]
        public string @object
        {
            // The option key is "object", and the property needs the @ prefix only because object
            // is a C# keyword. The definition's default is null, so no file is named until one is
            // set.
            get => Options.String["object"];
            set => Options.String["object"] = value;
        }

        /// <summary>
        /// Gets or sets the threshold.
        /// </summary>
        /// <value>The threshold.</value>
        [Description("Set threshold")]
        [DefaultValue(0.5)]
        public float? threshold
        {
            // The definition declares a default of 0.5 and a range of 0.00 to 1.00, and the value
            // moves through the Float store as a nullable float.
            get => Options.Float["threshold"];
            set => Options.Float["threshold"] = value;
        }

        /// <summary>
        /// Gets or sets the mipmaps.
        /// </summary>
        /// <value>The mipmaps.</value>
        [Description("Set mipmaps")]
        [DefaultValue(3)]
        public int? mipmaps
        {
            // Mipmaps default to 3 and are declared within 1 to 5.
            get => Options.Int["mipmaps"];
            set => Options.Int["mipmaps"] = value;
        }

        /// <summary>
        /// Gets or sets the xmin.
        /// </summary>
        /// <value>The xmin.</value>
        [Description("The xmin")]
        [DefaultValue(0)]
        public int? xmin
        {
            // xmin, ymin, xmax and ymax each default to 0 and are declared within 0 to
            // int.MaxValue, so negative coordinates fall outside the range. Their definitions
            // carry empty help text.
            get => Options.Int["xmin"];
            set => Options.Int["xmin"] = value;
        }

        /// <summary>
        /// Gets or sets the ymin.
        /// </summary>
        /// <value>The ymin.</value>
        [Description("The ymin")]
        [DefaultValue(0)]
        public int? ymin
        {
            get => Options.Int["ymin"];
            set => Options.Int["ymin"] = value;
        }

        /// <summary>
        /// Gets or sets the xmax.
        /// </summary>
        /// <value>The xmax.</value>
        [Description("The xmax")]
        [DefaultValue(0)]
        public int? xmax
        {
            get => Options.Int["xmax"];
            set => Options.Int["xmax"] = value;
        }

        /// <summary>
        /// Gets or sets the ymax.
        /// </summary>
        /// <value>The ymax.</value>
        [Description("The ymax")]
        [DefaultValue(0)]
        public int? ymax
        {
            get => Options.Int["ymax"];
            set => Options.Int["ymax"] = value;
        }

        /// <summary>
        /// Gets or sets the discard.
        /// </summary>
        /// <value>The discard.</value>
        [Description("The discard")]
        [DefaultValue(false)]
        public bool? discard
        {
            // The discard definition gives false as its default together with the string "False",
            // and the property reads it through the Bool store as a nullable bool.
            get => Options.Bool["discard"];
            set => Options.Bool["discard"] = value;
        }
        #endregion Parameters

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="find_rect"/> class.
        /// </summary>
        public find_rect()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors
    }
}

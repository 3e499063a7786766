/*
 * Describes a two-input video filter keyed "overlay_cuda" for the ffmpeg model. Its "main" pin
 * (index 0), its "overlay" pin (index 1) and its single "default" output each accept only
 * ColorFormats.cuda. The constructor hands the key, description, pin arrays, three false
 * capability flags and the static OptionDefinitions table to VideoFilterBase. Each public property
 * reads or writes one entry of the inherited Options store under the same name as an entry in that
 * table, so renaming an option means changing both places. The nested enums mirror the integer
 * codes of the two enum options.
 */
using Emby.Ffmpeg.Model.Options.Collections;
#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    
    /// <summary>
    /// Overlay one video on top of another using CUDA
    /// </summary>
    [global::System.Serializable]
    public sealed class overlay_cuda : VideoFilterBase
    {
        #pragma warning disable 219
        /// <summary>
        /// Holds the same text the constructor passes as its first argument, so renaming the filter
        /// means changing both this constant and that literal.
        /// </summary>
        private const string ConstKey = @"overlay_cuda";

        private const string ConstDescription = @"Overlay one video on top of another using CUDA";

        /// <summary>
        /// The same flag combination is repeated inline on every option and enum value in
        /// OptionDefinitions below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Pin order follows the index argument: main is input 0 and overlay is input 1. Each pin
        /// gets its own one-element array that lists only ColorFormats.cuda.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("main", 0, new[] { ColorFormats.cuda }), new VideoInputPin("overlay", 1, new[] { ColorFormats.cuda }) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new[] { ColorFormats.cuda }) };
        /// <summary>
        /// The three false arguments in the constructor carry the same values as these three flags,
        /// so a change to one capability has to be made in both places.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        #pragma warning restore 219

        /// <summary>
        /// OptionDefinitions is already built when this runs, because static initializers complete
        /// before the first instance constructor executes.
        /// </summary>
        public overlay_cuda() : base("overlay_cuda", "Overlay one video on top of another using CUDA", ConstInputs, ConstOutputs, false, false, false, OptionDefinitions) { }

        /// <summary>
        /// x and y are strings with a null default, so they hold expressions rather than numbers.
        /// eof_action accepts 0 to 2 with default 0 (repeat), and eval accepts 0 to 1 with default
        /// 1 (frame). shortest defaults to false and repeatlast to true. Each name here is the key
        /// the matching property uses in Options.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("x", "set the x expression of overlay", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

            new OptionDefString("y", "set the y expression of overlay", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

            new OptionDefEnum("eof_action", "Action to take when encountering EOF from secondary input", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 2, null,
                new EnumValueCollection
                {
                    { 0, "repeat", "Repeat the previous frame.", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "endall", "End both streams.", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "pass", "Pass through the main input.", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                }
            ),

            new OptionDefEnum("eval", "specify when to evaluate expressions", 1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 1, null,
                new EnumValueCollection
                {
                    { 0, "init", "eval expressions once during initialization", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "frame", "eval expressions per-frame", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                }
            ),

            new OptionDefBool("shortest", "force termination when the shortest input terminates", false, "False", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

            new OptionDefBool("repeatlast", "repeat overlay of the last overlay frame", true, "True", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        };

          /// <summary>
          /// <para>(From: option 'x')</para>
          /// 
          /// set the x expression of overlay (Default: null)
          /// </summary>
          [Description("Set the x expression of overlay")]
          [DefaultValue(null)]
          public string x { get { return Options.String["x"]; } set { Options.String["x"] = value; } }

          /// <summary>
          /// <para>(From: option 'y')</para>
          /// 
          /// set the y expression of overlay (Default: null)
          /// </summary>
          [Description("Set the y expression of overlay")]
          [DefaultValue(null)]
          public string y { get { return Options.String["y"]; } set { Options.String["y"] = value; } }

          /// <summary>
          /// <para>(From: option 'eof_action')</para>
          /// 
          /// Action to take when encountering EOF from secondary input (Default: Repeat)
          /// </summary>
          [Description("Action to take when encountering EOF from secondary input")]
          [DefaultValue(0)]
          public overlay_cuda.eof_actionEnum? eof_action { get { return (overlay_cuda.eof_actionEnum?)Options.Int["eof_action"]; } set { Options.Int["eof_action"] = (int?)value; } }

          /// <summary>
          /// The numeric values must equal the codes in the eof_action EnumValueCollection, because
          /// the property casts between this enum and the stored int?. For example, setting
          /// eof_action = pass stores 2, and reading a stored 2 returns pass. A stored null reads
          /// back as null, and a stored int outside 0 to 2 casts to an unnamed enum value without
          /// error.
          /// </summary>
          public enum eof_actionEnum
          {
              [Description("Repeat the previous frame.")]
              repeat = 0,
              [Description("End both streams.")]
              endall = 1,
              [Description("Pass through the main input.")]
              pass = 2,
          }
          /// <summary>
          /// <para>(From: option 'eval')</para>
          /// 
          /// specify when to evaluate expressions (Default: Per-frame)
          /// </summary>
          [Description("Specify when to evaluate expressions")]
          [DefaultValue(1)]
          public overlay_cuda.evalEnum? eval { get { return (overlay_cuda.evalEnum?)Options.Int["eval"]; } set { Options.Int["eval"] = (int?)value; } }

          /// <summary>
          /// Mirrors the eval option's codes, so frame is 1, the value named both by
          /// [DefaultValue(1)] on the eval property and by the definition's default.
          /// </summary>
          public enum evalEnum
          {
              [Description("Eval expressions once during initialization")]
              init = 0,
              [Description("Eval expressions per-frame")]
              frame = 1,
          }
          /// <summary>
          /// <para>(From: option 'shortest')</para>
          /// 
          /// force termination when the shortest input terminates (Default: False)
          /// </summary>
          [Description("Force termination when the shortest input terminates")]
          [DefaultValue(false)]
          public bool? shortest { get { return Options.Bool["shortest"]; } set { Options.Bool["shortest"] = value; } }

          /// <summary>
          /// <para>(From: option 'repeatlast')</para>
          /// 
          /// repeat overlay of the last overlay frame (Default: True)
          /// </summary>
          [Description("Repeat overlay of the last overlay frame")]
          [DefaultValue(true)]
          public bool? repeatlast { get { return Options.Bool["repeatlast"]; } set { Options.Bool["repeatlast"] = value; } }
    }
}

/*
 * Describes a two-input video filter keyed "overlay_graphicsubs" for the ffmpeg model, with a
 * "main" pin (index 0) and an "overlay" pin (index 1) feeding one "default" output. All three pins
 * share the single ConstFormats array, so its contents decide the accepted formats everywhere at
 * once. The constructor passes the key, description, pins, three false flags and the static
 * OptionDefinitions table to VideoFilterBase. Each public property proxies one named entry of the
 * inherited Options store. Besides the positioning and end-of-stream options, the filter also
 * defines threads and extra_hw_frames.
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
    /// Overlay graphical subtitles on top of the input
    /// </summary>
    [global::System.Serializable]
    public sealed partial class overlay_graphicsubs : VideoFilterBase
    {
        #pragma warning disable 219
        /// <summary>
        /// Repeats the key literal given to the base constructor, so both must be kept in step.
        /// </summary>
        private const string ConstKey = @"overlay_graphicsubs";

        private const string ConstDescription = @"Overlay graphical subtitles on top of the input";

        /// <summary>
        /// This combination is repeated inline on every option and enum value in OptionDefinitions.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// main and overlay receive the same ConstFormats array instance rather than separate
        /// arrays, and the output pin below does too.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("main", 0, ConstFormats), new VideoInputPin("overlay", 1, ConstFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, ConstFormats) };
        /// <summary>
        /// These match the three false arguments the constructor passes to the base class, so a
        /// capability change has to be made in both places.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        #pragma warning restore 219

        /// <summary>
        /// Static initialization of OptionDefinitions finishes before this constructor first runs,
        /// so the base always receives a built table.
        /// </summary>
        public overlay_graphicsubs() : base("overlay_graphicsubs", "Overlay graphical subtitles on top of the input", ConstInputs, ConstOutputs, false, false, false, OptionDefinitions) { }

        /// <summary>
        /// x and y are null-default expression strings. eof_action is limited to 0 to 2 (default 0,
        /// repeat) and eval to 0 to 1 (default 1, frame). shortest defaults to false and repeatlast
        /// to true. threads accepts 0 to 16 with default 0. extra_hw_frames has a minimum of -1, a
        /// null maximum and a default of -1, so its default is also its lowest allowed value. The
        /// property names below read these entries by the same keys.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("x", "Set the x expression", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

            new OptionDefString("y", "Set the y expression", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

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

            new OptionDefInt("threads", "Allowed number of threads", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 16),

            new OptionDefInt("extra_hw_frames", "Number of extra hardware frames to allocate for the user", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, null),
        };

          /// <summary>
          /// <para>(From: option 'x')</para>
          /// 
          /// Set the x expression (Default: null)
          /// </summary>
          [Description("Set the x expression")]
          [DefaultValue(null)]
          public string x { get { return Options.String["x"]; } set { Options.String["x"] = value; } }

          /// <summary>
          /// <para>(From: option 'y')</para>
          /// 
          /// Set the y expression (Default: null)
          /// </summary>
          [Description("Set the y expression")]
          [DefaultValue(null)]
          public string y { get { return Options.String["y"]; } set { Options.String["y"] = value; } }

          /// <summary>
          /// <para>(From: option 'eof_action')</para>
          /// 
          /// Action to take when encountering EOF from secondary input (Default: Repeat)
          /// </summary>
          [Description("Action to take when encountering EOF from secondary input")]
          [DefaultValue(0)]
          public overlay_graphicsubs.eof_actionEnum? eof_action { get { return (overlay_graphicsubs.eof_actionEnum?)Options.Int["eof_action"]; } set { Options.Int["eof_action"] = (int?)value; } }

          /// <summary>
          /// The values must match the eof_action codes, because the property casts the stored int?
          /// straight to this enum. Storing endall writes 1, and a stored 1 reads back as endall. A
          /// null stays null, and an out-of-range int becomes an unnamed enum value with no error.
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
          public overlay_graphicsubs.evalEnum? eval { get { return (overlay_graphicsubs.evalEnum?)Options.Int["eval"]; } set { Options.Int["eval"] = (int?)value; } }

          /// <summary>
          /// Mirrors the eval option's codes 0 and 1, and the definition's default of 1 corresponds
          /// to frame.
          /// </summary>
          public enum evalEnum
          {
              [Description("Eval expressions once during initialization")]
              init = 0,
              /// <summary>
              /// Its value 1 is also the upper bound given to the eval definition, so adding a
              /// member means raising that maximum too.
              /// </summary>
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

          /// <summary>
          /// <para>(From: option 'threads')</para>
          /// 
          /// Allowed number of threads (Default: 0)
          /// </summary>
          [Description("Allowed number of threads")]
          [DefaultValue(0)]
          public int? threads { get { return Options.Int["threads"]; } set { Options.Int["threads"] = value; } }

          /// <summary>
          /// <para>(From: option 'extra_hw_frames')</para>
          /// 
          /// Number of extra hardware frames to allocate for the user (Default: -1)
          /// </summary>
          [Description("Number of extra hardware frames to allocate for the user")]
          [DefaultValue(-1)]
          public int? extra_hw_frames { get { return Options.Int["extra_hw_frames"]; } set { Options.Int["extra_hw_frames"] = value; } }
    }
}

/*
 * Describes a two-input video filter keyed "overlay_qsv" for the ffmpeg model, whose "main" (index
 * 0), "overlay" (index 1) and "default" output pins all share one array holding only
 * ColorFormats.qsv. The constructor passes the key, description, pins, three false flags and the
 * static OptionDefinitions table to VideoFilterBase. Its options add w, h and a global alpha to
 * the x and y expressions, plus end-of-stream handling. There is no eval option, so the class
 * nests only eof_actionEnum. Each property proxies one named entry of the inherited Options store.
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
    /// Quick Sync Video overlay
    /// </summary>
    [global::System.Serializable]
    public sealed partial class overlay_qsv : VideoFilterBase
    {
        #pragma warning disable 219
        /// <summary>
        /// Same text as the constructor's key argument, so both must be updated together.
        /// </summary>
        private const string ConstKey = @"overlay_qsv";

        private const string ConstDescription = @"Quick Sync Video overlay";

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Must stay above ConstInputs and ConstOutputs, because static field initializers run in
        /// textual order. Moved below them, it would still be null when the pins are built.
        /// </summary>
        private static readonly ColorFormats[] ConstFormats = { ColorFormats.qsv };
        /// <summary>
        /// Both inputs and the output below receive this one array instance, so editing it changes
        /// every pin's accepted formats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("main", 0, ConstFormats), new VideoInputPin("overlay", 1, ConstFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, ConstFormats) };
        /// <summary>
        /// Match the three false arguments passed to the base constructor.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        #pragma warning restore 219

        /// <summary>
        /// OptionDefinitions is fully built before this runs, since static initializers complete
        /// before any instance constructor.
        /// </summary>
        public overlay_qsv() : base("overlay_qsv", "Quick Sync Video overlay", ConstInputs, ConstOutputs, false, false, false, OptionDefinitions) { }

        /// <summary>
        /// x, y, w and h are strings with a null default. alpha is an int from 0 to 255 that
        /// defaults to 255, the top of its range. eof_action accepts 0 to 2 with default 0
        /// (repeat). shortest defaults to false and repeatlast to true.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("x", "Overlay x position", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

            new OptionDefString("y", "Overlay y position", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

            new OptionDefString("w", "Overlay width", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

            new OptionDefString("h", "Overlay height", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

            new OptionDefInt("alpha", "Overlay global alpha", 255, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 255),

            new OptionDefEnum("eof_action", "Action to take when encountering EOF from secondary input", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 2, null,
                new EnumValueCollection
                {
                    { 0, "repeat", "Repeat the previous frame.", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "endall", "End both streams.", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "pass", "Pass through the main input.", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                }
            ),

            new OptionDefBool("shortest", "force termination when the shortest input terminates", false, "False", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),

            new OptionDefBool("repeatlast", "repeat overlay of the last overlay frame", true, "True", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
        };

          /// <summary>
          /// <para>(From: option 'x')</para>
          /// 
          /// Overlay x position (Default: null)
          /// </summary>
          [Description("Overlay x position")]
          [DefaultValue(null)]
          public string x { get { return Options.String["x"]; } set { Options.String["x"] = value; } }

          /// <summary>
          /// <para>(From: option 'y')</para>
          /// 
          /// Overlay y position (Default: null)
          /// </summary>
          [Description("Overlay y position")]
          [DefaultValue(null)]
          public string y { get { return Options.String["y"]; } set { Options.String["y"] = value; } }

          /// <summary>
          /// <para>(From: option 'w')</para>
          /// 
          /// Overlay width (Default: null)
          /// </summary>
          [Description("Overlay width")]
          [DefaultValue(null)]
          public string w { get { return Options.String["w"]; } set { Options.String["w"] = value; } }

          /// <summary>
          /// <para>(From: option 'h')</para>
          /// 
          /// Overlay height (Default: null)
          /// </summary>
          [Description("Overlay height")]
          [DefaultValue(null)]
          public string h { get { return Options.String["h"]; } set { Options.String["h"] = value; } }

          /// <summary>
          /// <para>(From: option 'alpha')</para>
          /// 
          /// Overlay global alpha (Default: 255)
          /// </summary>
          [Description("Overlay global alpha")]
          [DefaultValue(255)]
          public int? alpha { get { return Options.Int["alpha"]; } set { Options.Int["alpha"] = value; } }

          /// <summary>
          /// <para>(From: option 'eof_action')</para>
          /// 
          /// Action to take when encountering EOF from secondary input (Default: Repeat)
          /// </summary>
          [Description("Action to take when encountering EOF from secondary input")]
          [DefaultValue(0)]
          public overlay_qsv.eof_actionEnum? eof_action { get { return (overlay_qsv.eof_actionEnum?)Options.Int["eof_action"]; } set { Options.Int["eof_action"] = (int?)value; } }

          /// <summary>
          /// The values must equal the eof_action codes, because the property casts the stored int?
          /// to this enum. For example, pass is stored as 2, and a stored 2 reads back as pass.
          /// Null stays null, and an int outside 0 to 2 casts to an unnamed value without error.
          /// </summary>
          public enum eof_actionEnum
          {
              [Description("Repeat the previous frame.")]
              repeat = 0,
              [Description("End both streams.")]
              endall = 1,
              /// <summary>
              /// 2 is also the maximum given to the eof_action definition, so a new member would
              /// need that bound raised.
              /// </summary>
              [Description("Pass through the main input.")]
              pass = 2,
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

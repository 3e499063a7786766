/*
 * Describes the "scdet" filter: one video input and one video output pin, both listing the same 23
 * pixel formats, and four options that form two name pairs. The pin arrays are set by field
 * initializers, which C# runs before the static constructor body that fills the option collection.
 * Each instance passes the shared static pins and definitions to the base. The properties read and
 * write the instance's Options store by option name.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// 检测视频场景变换
    /// </summary>
    [Serializable]
    public sealed class scdet : Model.Features.Filters.VideoFilterBase
    {

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey= "scdet";
        private const string ConstDescription= "Detect video scene change";
        /// <summary>
        /// The output pin on the next line lists exactly these 23 formats in the same order.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, new[] { ColorFormats.rgb24, ColorFormats.bgr24, ColorFormats.rgba, ColorFormats.abgr, ColorFormats.bgra, ColorFormats.gray, ColorFormats.yuv420p, ColorFormats.yuvj420p, ColorFormats.yuv422p, ColorFormats.yuvj422p, ColorFormats.yuv440p, ColorFormats.yuvj440p, ColorFormats.yuv444p, ColorFormats.yuvj444p, ColorFormats.yuv420p9, ColorFormats.yuv422p9, ColorFormats.yuv444p9, ColorFormats.yuv420p10, ColorFormats.yuv422p10, ColorFormats.yuv444p10, ColorFormats.yuv420p12, ColorFormats.yuv422p12, ColorFormats.yuv444p12 }) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new[] { ColorFormats.rgb24, ColorFormats.bgr24, ColorFormats.rgba, ColorFormats.abgr, ColorFormats.bgra, ColorFormats.gray, ColorFormats.yuv420p, ColorFormats.yuvj420p, ColorFormats.yuv422p, ColorFormats.yuvj422p, ColorFormats.yuv440p, ColorFormats.yuvj440p, ColorFormats.yuv444p, ColorFormats.yuvj444p, ColorFormats.yuv420p9, ColorFormats.yuv422p9, ColorFormats.yuv444p9, ColorFormats.yuv420p10, ColorFormats.yuv422p10, ColorFormats.yuv444p10, ColorFormats.yuv420p12, ColorFormats.yuv422p12, ColorFormats.yuv444p12 }) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        public static  Model.Options.Collections.OptionDefCollection OptionDefinitions
        {
            get;
        }
        static scdet()
        {
            #region Options

            // "threshold" and "t" are registered as two separate double options, each with default
            // 10 and range 0..100. "sc_pass" and "s" are likewise two separate bool options, each
            // defaulting to false.
            var _optionDefinitions = new OptionDefCollection
            {
                  new OptionDefDouble("threshold", "Set scene change detect threshold",  10  ,ConstFlags1,  0  ,  100  )
                , new OptionDefDouble("t", "Set scene change detect threshold",  10  ,ConstFlags1,  0  ,  100  )
                , new OptionDefBool("sc_pass", "Set the flag to pass scene change frames",  false ,ConstFlags1 )
                , new OptionDefBool("s", "Set the flag to pass scene change frames",  false ,ConstFlags1 ),
              
            };

            OptionDefinitions = _optionDefinitions;
            #endregion
        }
        /// <summary>
        /// The static constructor has already run here, so OptionDefinitions is set when passed to
        /// the base.
        /// </summary>
        public scdet() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #region Options


        /// <remarks>
        /// argtype: double, flags:65552
        /// Range is: 0..100
        /// </remarks>
		[DefaultValue(10)]
		[Description("Set scene change detect threshold")]
        public double? threshold
        {
            get =>Options.Double["threshold"];
            set =>Options.Double["threshold"]=value;
        }

        /// <remarks>
        /// argtype: double, flags:65552
        /// Range is: 0..100
        /// </remarks>
		[DefaultValue(10)]
		[Description("Set scene change detect threshold")]
        public double? ThresholdAlias
        {
            // Reads and writes key "t", not "threshold"; this class copies no value between the
            // two, so each property reflects only its own key.
            get =>Options.Double["t"];
            set =>Options.Double["t"]=value;
        }

        /// <remarks>
        /// argtype: bool, flags:65552
        /// </remarks>
		[DefaultValue(false)]
		[Description("Set the flag to pass scene change frames")]
        public bool? sc_pass
        {
            get =>Options.Bool["sc_pass"];
            set =>Options.Bool["sc_pass"]=value;
        }

        /// <remarks>
        /// argtype: bool, flags:65552
        /// </remarks>
		[DefaultValue(false)]
		[Description("Set the flag to pass scene change frames")]
        public bool? SceneChangePassAlias
        {
            // Same pairing as above, here for "s" and "sc_pass".
            get =>Options.Bool["s"];
            set =>Options.Bool["s"]=value;
        }
        #endregion
    }
}

/*
 * Describes the "scale_qsv" video filter to the filter base: one input and one output pin, both
 * listing only the qsv color format, and four options. The static constructor builds the pin
 * arrays and the shared option collection once, before any instance exists. Each instance
 * constructor passes those same static objects to the base. The typed properties then read and
 * write the instance's Options store under the keys the definitions register, so renaming a key in
 * one place means renaming it in the other.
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
    /// qsv 的视频比例缩放
    /// </summary>
    [Serializable]
    public sealed class scale_qsv : Model.Features.Filters.VideoFilterBase
    {

        /// <summary>
        /// Every option definition in this class is created with this one flag combination.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey= "scale_qsv";
        private const string ConstDescription= "QuickSync video scaling and format conversion";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// These three switches go to the base constructor unchanged, and all three are off for
        /// this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        /// <summary>
        /// The values 1 and 2 match the integers registered as named values for the "mode" option
        /// below.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// low_power
            /// </summary>
            [Description("Low power mode")]
            low_power = 1,
            
            /// <summary>
            /// hq
            /// </summary>
            [Description("High quality mode")]
            hq = 2,
        }

        /// <summary>
        /// Assigned once in the static constructor and shared by every instance; having no setter,
        /// it can be assigned only there.
        /// </summary>
        public static  Model.Options.Collections.OptionDefCollection OptionDefinitions
        {
            get;
        }
        // Inputs
        static scale_qsv()
        {
            ConstInputs = new InputPin[]
            {
                ///<see cref="Pins.VideoInputPin">
                new VideoInputPin("default", 0, new ColorFormats[]{
                    ColorFormats.qsv
                })
            };


            #region Output Pins
            ConstOutputs = new OutputPin[]
            {
                new VideoOutputPin("default", 0, new ColorFormats[]{
                        ColorFormats.qsv
                })
            };
            #endregion

            #region Options

            // Width, height and format are free-form strings with no default value; nothing in
            // this class parses or checks them.
            var _optionDefinitions = new OptionDefCollection
            {
                    new OptionDefString("w", "Output video width", default, ConstFlags1)
                    , new OptionDefString("h", "Output video height", default, ConstFlags1)
                    , new OptionDefString("format", "Output pixel format", default, ConstFlags1),
              
            };

            // Mode is an int option with default 0 and range 0..2, with named values 1 (low_power)
            // and 2 (hq); 0 lies in the range but has no name.
            _optionDefinitions.Add(new OptionDefEnum("mode"
                    , "set scaling mode"
                    , 0
                    , ConstFlags1
                    , 0
                    , 2
                    , null
                    , new EnumValueCollection {
                        {  1, "low_power" , "low power mode"/*low_power*/, ConstFlags1 }
                        , {  2, "hq" , "high quality mode"/*hq*/, ConstFlags1 }
            }));

            OptionDefinitions = _optionDefinitions;
            #endregion
        }
        /// <summary>
        /// C# runs the static constructor before this one, so OptionDefinitions is already filled
        /// when it is handed to the base.
        /// </summary>
        public scale_qsv() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #region Options


        /// <remarks>
        /// argtype: string, flags:65552
        /// String type can be almost anything...
        /// </remarks>
		[DefaultValue(default(string))]
		[Description("Output video width")]
        public string Width
        {
            get =>Options.String["w"];
            set =>Options.String["w"]=value;
        }

        /// <remarks>
        /// argtype: string, flags:65552
        /// String type can be almost anything...
        /// </remarks>
		[DefaultValue(default(string))]
		[Description("Output video height")]
        public string Height
        {
            get =>Options.String["h"];
            set =>Options.String["h"]=value;
        }

        /// <remarks>
        /// argtype: string, flags:65552
        /// String type can be almost anything...
        /// </remarks>
		[DefaultValue(default(string))]
		[Description("Output pixel format")]
        public string format
        {
            get =>Options.String["format"];
            set =>Options.String["format"]=value;
        }

        /// <summary>
        /// low_power (1): low power mode
        /// hq (2): high quality mode
        /// </summary>
        /// <remarks>
        ///     argtype: int, flags:65552: Constant:modeEnum
        ///     Range is: 0..2
        /// </remarks>
        [DefaultValue(0)]
		[Description("Set scaling mode")]
        public modeEnum? mode
        {
            // The stored int is cast straight to modeEnum?, so a stored 0 comes back as
            // (modeEnum)0, which is neither low_power nor hq; null stays null in both directions.
            get =>(modeEnum?)Options.Int["mode"];
            set =>Options.Int["mode"]=(int?)value;
        }
        #endregion
    }
}

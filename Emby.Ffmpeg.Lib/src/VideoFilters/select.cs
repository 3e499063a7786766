/*
 * Describes the "select" filter: a video input taking the AllColorFormats list, a dynamic output
 * pin, and two pairs of options. The pairs are an expression string and an output count, each
 * registered under a long and a one-letter name. The static constructor builds the pins and
 * definitions once. Each instance passes them to the base with slice threading, timeline and
 * commands off, and each property maps to its own key in the instance's Options store.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// 选择视频帧传递输出
    /// </summary>
    [Serializable]
    public sealed class select : Model.Features.Filters.VideoFilterBase
    {

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey= "select";
        private const string ConstDescription= "Select video frames to pass in output";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        public static  Model.Options.Collections.OptionDefCollection OptionDefinitions
        {
            get;
        }
        // Inputs
        static select()
        {
            ConstInputs = new InputPin[]
            {
                ///<see cref="Pins.VideoInputPin">
                new VideoInputPin("default", 0, AllColorFormats)
            };

            #region Dynamic Output Pins
            // One DynamicOutputPin is declared, with a null name and stream type. The count of
            // outputs is not fixed here; the "outputs" and "n" options carry it, with default 1.
            ConstOutputs = new OutputPin[]
            {
                new DynamicOutputPin(default(string), 0, default(MediaStreamType?))
            };
            #endregion

            #region Options
            // The expression options have no default. "outputs" and "n" are ints from 1 to
            // int.MaxValue with default 1, so 0 or a negative count lies outside the defined
            // range.
            var _optionDefinitions = new OptionDefCollection
            {
                  new OptionDefString("expr", "set an expression to use for selecting frames", default, ConstFlags1)
                , new OptionDefString("e", "set an expression to use for selecting frames", default, ConstFlags1)
                , new OptionDefInt("outputs", "set the number of outputs",  1   ,ConstFlags1,  1  ,  int.MaxValue  )
                , new OptionDefInt("n", "set the number of outputs",  1   ,ConstFlags1,  1  ,  int.MaxValue  ),
              
            };

            OptionDefinitions = _optionDefinitions;
            #endregion
        }
        public select() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #region Options


        /// <remarks>
        /// argtype: string, flags:65552
        /// String type can be almost anything...
        /// </remarks>
		[DefaultValue(default(string))]
		[Description("Set an expression to use for selecting frames")]
        public string expr
        {
            get =>Options.String["expr"];
            set =>Options.String["expr"]=value;
        }

        /// <remarks>
        /// argtype: string, flags:65552
        /// String type can be almost anything...
        /// </remarks>
		[DefaultValue(default(string))]
		[Description("Set an expression to use for selecting frames")]
        public string ExpressionAlias
        {
            // Key "e" is separate from "expr", and this class copies nothing between them.
            get =>Options.String["e"];
            set =>Options.String["e"]=value;
        }

        /// <remarks>
        /// argtype: int, flags:65552
        /// Range is: 1..INT_MAX
        /// </remarks>
		[DefaultValue(1)]
		[Description("Set the number of outputs")]
        public int? outputs
        {
            // The stored int is returned as int? without conversion; the 1..int.MaxValue range is
            // recorded only in the definition, not checked by this setter.
            get =>Options.Int["outputs"];
            set =>Options.Int["outputs"]=value;
        }

        /// <remarks>
        /// argtype: int, flags:65552
        /// Range is: 1..INT_MAX
        /// </remarks>
		[DefaultValue(1)]
		[Description("Set the number of outputs")]
        public int? OutputCountAlias
        {
            // Same pairing as above, for "n" and "outputs".
            get =>Options.Int["n"];
            set =>Options.Int["n"]=value;
        }
        #endregion
    }
}

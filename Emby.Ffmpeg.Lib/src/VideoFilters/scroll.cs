/*
 * Describes the "scroll" filter: six float options giving the scrolling speed on each axis and the
 * starting position. They are built once in the static constructor and shared by all instances.
 * Horizontal and vertical speed are each registered twice, under a long name and a one-letter
 * name, and each property reads and writes only its own key in the instance's Options store. Slice
 * threading and timeline are flagged on and commands off when the base constructor receives these
 * values.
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
    /// 滚动视频输入
    /// </summary>
    [Serializable]
    public sealed class scroll : Model.Features.Filters.VideoFilterBase
    {

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey= "scroll";
        private const string ConstDescription= "Scroll input video";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        public static  Model.Options.Collections.OptionDefCollection OptionDefinitions
        {
            get;
        }
        static scroll()
        {
            #region Options

            // The speeds default to 0 and range over -1..1, so both signs fall within the
            // definition; the positions default to 0 and range over 0..1.
            var _optionDefinitions = new OptionDefCollection
            {
                  new OptionDefFloat("horizontal", "Set the horizontal scrolling speed",  0   ,ConstFlags1,  -1  ,  1  )
                , new OptionDefFloat("h", "Set the horizontal scrolling speed",  0   ,ConstFlags1,  -1  ,  1  )
                , new OptionDefFloat("vertical", "Set the vertical scrolling speed",  0   ,ConstFlags1,  -1  ,  1  )
                , new OptionDefFloat("v", "Set the vertical scrolling speed",  0   ,ConstFlags1,  -1  ,  1  )
                , new OptionDefFloat("hpos", "Set initial horizontal position",  0 ,ConstFlags1,  0  ,  1  )
                , new OptionDefFloat("vpos", "Set initial vertical position",  0 ,ConstFlags1,  0  ,  1  ),
              
            };

            OptionDefinitions = _optionDefinitions;
            #endregion
        }
        /// <summary>
        /// OptionDefinitions is filled by the static constructor before this base call runs.
        /// </summary>
        public scroll() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #region Options


        /// <remarks>
        /// argtype: float, flags:65552
        /// Range is: -1..1
        /// </remarks>
		[DefaultValue(0)]
		[Description("Set the horizontal scrolling speed")]
        public float? horizontal
        {
            // The getter casts the Options.Float value to float?; a null value stays null.
            get =>(float?)Options.Float["horizontal"];
            set =>Options.Float["horizontal"]=value;
        }

        /// <remarks>
        /// argtype: float, flags:65552
        /// Range is: -1..1
        /// </remarks>
		[DefaultValue(0)]
		[Description("Set the horizontal scrolling speed")]
        public float? HorizontalSpeedAlias
        {
            // Uses key "h", separate from "horizontal". This class copies nothing from one to the
            // other, so setting one does not update the other through this code.
            get =>(float?)Options.Float["h"];
            set =>Options.Float["h"]=value;
        }

        /// <remarks>
        /// argtype: float, flags:65552
        /// Range is: -1..1
        /// </remarks>
		[DefaultValue(0)]
		[Description("Set the vertical scrolling speed")]
        public float? vertical
        {
            get =>(float?)Options.Float["vertical"];
            set =>Options.Float["vertical"]=value;
        }

        /// <remarks>
        /// argtype: float, flags:65552
        /// Range is: -1..1
        /// </remarks>
		[DefaultValue(0)]
		[Description("Set the vertical scrolling speed")]
        public float? VerticalSpeedAlias
        {
            // Same pairing as above, for "v" and "vertical".
            get =>(float?)Options.Float["v"];
            set =>Options.Float["v"]=value;
        }

        /// <remarks>
        /// argtype: float, flags:65552
        /// Range is: 0..1
        /// </remarks>
		[DefaultValue(0)]
		[Description("Set initial horizontal position")]
        public float? hpos
        {
            // The setter does not check the 0..1 range; only the definition in the static
            // constructor records it.
            get =>(float?)Options.Float["hpos"];
            set =>Options.Float["hpos"]=value;
        }

        /// <remarks>
        /// argtype: float, flags:65552
        /// Range is: 0..1
        /// </remarks>
		[DefaultValue(0)]
		[Description("Set initial vertical position")]
        public float? vpos
        {
            // As with hpos, the 0..1 bound lives only in the "vpos" definition.
            get =>(float?)Options.Float["vpos"];
            set =>Options.Float["vpos"]=value;
        }
        #endregion
    }
}

/*
 * Describes the "scharr" filter to the filter base: slice threading and timeline support on,
 * commands off, and three numeric options. The options are built once in the static constructor
 * and shared by all instances. Each instance hands these static values to the base constructor,
 * and the properties map to option keys in the instance's Options store.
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
    /// 应用 Scharr 运算符.
    /// </summary>
    [Serializable]
    public sealed class scharr : Model.Features.Filters.VideoFilterBase
    {

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey= "scharr";
        private const string ConstDescription= "Apply scharr operator";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// Slice threading and timeline support are on here while commands stay off; the values go
        /// straight to the base constructor.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        public static  Model.Options.Collections.OptionDefCollection OptionDefinitions
        {
            get;
        }
        static scharr()
        {
            #region Options

            // Planes is an int option from 0 to 15 with default 15. Scale and delta are floats
            // whose upper bound 128*1024 evaluates to 131072: scale starts at 1 within 0..131072,
            // and delta starts at 0 within -128..131072.
            var _optionDefinitions = new OptionDefCollection
            {
             new OptionDefInt("planes", "Set planes to filter",  15 ,ConstFlags1,  0  ,  15  )
                , new OptionDefFloat("scale", "Set scale",  1 ,ConstFlags1,  0  ,  128*1024  )
                , new OptionDefFloat("delta", "Set delta",  0 ,ConstFlags1,  -128  ,  128*1024  ),
              
            };

            OptionDefinitions = _optionDefinitions;
            #endregion
        }
        public scharr() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #region Options


        /// <remarks>
        /// argtype: int, flags:65552
        /// Range is: INT_MIN..INT_MAX
        /// </remarks>
		[DefaultValue(15)]
		[Description("Set planes to filter")]
        public int? planes
        {
            get =>Options.Int["planes"];
            set =>Options.Int["planes"]=value;
        }

        /// <remarks>
        /// argtype: float, flags:65552
        /// Range is: 0..16.78MB
        /// </remarks>
		[DefaultValue(1)]
		[Description("Set scale")]
        public float? scale
        {
            // The getter casts the value from Options.Float to float?, while the setter stores the
            // value as given.
            get =>(float?)Options.Float["scale"];
            set =>Options.Float["scale"]=value;
        }

        /// <remarks>
        /// argtype: float, flags:65552
        /// Range is: -128..16.78MB
        /// </remarks>
		[DefaultValue(0)]
		[Description("Set delta")]
        public float? delta
        {
            get =>(float?)Options.Float["delta"];
            set =>Options.Float["delta"]=value;
        }
        #endregion
    }
}

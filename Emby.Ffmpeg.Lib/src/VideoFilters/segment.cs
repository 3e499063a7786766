/*
 * Describes the "segment" filter: one video input taking the AllColorFormats list, one dynamic
 * output pin, and two string options that say where to split the input. The static constructor
 * builds the pins and options once. Each instance passes them to the base with slice threading,
 * timeline and commands all off.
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
    /// 视频流
    /// </summary>
    [Serializable]
    public sealed class segment : Model.Features.Filters.VideoFilterBase
    {

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam|AvOptionFlags.Filtering;
        private const string ConstKey= "segment";
        private const string ConstDescription= "Segment video stream";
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
        static segment()
        {
            ConstInputs = new InputPin[]
            {
                ///<see cref="Pins.VideoInputPin">
                new VideoInputPin("default", 0, AllColorFormats)
            };

            #region Dynamic Output Pins
            // A single DynamicOutputPin is declared, with a null name, index 0 and a null stream
            // type, so no fixed output format or stream kind is listed.
            ConstOutputs = new OutputPin[]
            {
                new DynamicOutputPin(default(string), 0, default(MediaStreamType?))
            };
            #endregion

            #region Options
            // Both options are free-form strings with no default value; nothing in this class
            // parses or validates them.
            var _optionDefinitions = new OptionDefCollection
            {
                  new OptionDefString("timestamps", "timestamps of input at which to split input", default, ConstFlags1)
                , new OptionDefString("frames", "frames at which to split input", default, ConstFlags1),
              
            };

            OptionDefinitions = _optionDefinitions;
            #endregion
        }
        /// <summary>
        /// The static constructor has filled OptionDefinitions before this base call.
        /// </summary>
        public segment() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #region Options


        /// <remarks>
        /// argtype: string, flags:65552
        /// String type can be almost anything...
        /// </remarks>
		[Description("Timestamps of input at which to split input")]
        public string timestamps
        {
            // The string is stored and returned unchanged under the "timestamps" key.
            get =>Options.String["timestamps"];
            set =>Options.String["timestamps"]=value;
        }

        /// <remarks>
        /// argtype: string, flags:65552
        /// String type can be almost anything...
        /// </remarks>
		[Description("Frames at which to split input")]
        public string frames
        {
            // Likewise passed through unchanged, under the "frames" key.
            get =>Options.String["frames"];
            set =>Options.String["frames"]=value;
        }
        #endregion
    }
}

/*
 * Declares the multiply video filter, which has a source input, a factor input and one output, all
 * restricted to 32-bit float grayscale. The static constructor defines two bounded float options
 * and one string option. The instance constructor hands those definitions, the pins and the flags
 * to VideoFilterBase. The properties map scale and offset onto the float store and planes onto the
 * string store. Slice threading and timeline support are on, and commands are off.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Common;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class multiply : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 =  AvOptionFlags.VideoParam  | AvOptionFlags.Filtering;
        private const string ConstKey        =  "multiply";
        private const string ConstDescription = "Multiply first video stream with second video stream";
        /// <summary>
        /// Both inputs list only grayf32, so the source and factor streams must share that one
        /// format.
        /// </summary>
        private static readonly InputPin[]  ConstInputs  = 
        {
            new VideoInputPin("source", 0, new []
            {
                ColorFormats.grayf32
          ,  ColorFormats.grayf32
            }),
            new VideoInputPin("factor", 1, new []
            {
                ColorFormats.grayf32
          ,  ColorFormats.grayf32
            })
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[]
            {
                ColorFormats.grayf32
          ,  ColorFormats.grayf32
            })
        };
        /// <summary>
        /// Slice threading and timeline are enabled, commands are not; the base takes them in this
        /// order.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// The base receives OptionDefinitions already filled by the static constructor.
        /// </summary>
        public multiply()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {

        }

        public static OptionDefCollection OptionDefinitions { get; }
        static multiply()
        {
            var optionDefinitions = new OptionDefCollection();
            // Default 1 within a range of 0 to 9.
            optionDefinitions.Add(new OptionDefFloat ("scale"  ,"set scale"  ,1  ,ConstFlags1 ,0     ,9));
            // Default 0.5 within a range symmetric around zero, from -1 to 1.
            optionDefinitions.Add(new OptionDefFloat ("offset" ,"set offset" ,0.5,ConstFlags1 ,-1    ,1));
            // A string option with a null default and no bounds; unlike morpho, planes here is a
            // string, so the two filters' planes settings are not interchangeable.
            optionDefinitions.Add(new OptionDefString("planes" ,"set planes" ,null ,ConstFlags1));
            OptionDefinitions = optionDefinitions;
        }
        [Description("Set scale")][DefaultValue(1)]
        
        public  float? scale { get { return Options.Float["scale"] ; } set { Options.Float["scale"] = value; } }
        
        [Description("Set offset")][DefaultValue(0.5)]
        
        public  float? offset { get { return Options.Float["offset"] ; } set { Options.Float["offset"] = value; } }
        
        /// <summary>
        /// Backed by Options.String to match the OptionDefString entry, and DefaultValue(null)
        /// matches its null default.
        /// </summary>
        [Description("Set planes")][DefaultValue(null)]
        
        public  string planes { get { return Options.String["planes"] ; } set { Options.String["planes"] = value; } }
    }
}

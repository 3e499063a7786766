/*
 * Describes the removelogo filter, which takes and produces only yuv420p frames, with timeline
 * support on and slice threading off. Two options, filename and f, both name the mask bitmap.
 * filename is held in the FilePath store and f in the String store, so each property has to use
 * the store that matches its definition type.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{ 
    /// <summary>
    /// Remove a TV logo based on a mask image
    /// </summary>
    [Serializable]
    public sealed class removelogo : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "removelogo";
        private const string ConstDescription = "Remove a TV logo based on a mask image";
        /// <summary>
        /// Only yuv420p is listed on both the input and the output, so the formats on either side
        /// of the filter match.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, new [] { ColorFormats.yuv420p })
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new [] { ColorFormats.yuv420p })
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public removelogo()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefFilePath("filename", "set bitmap filename", null, ConstFlags1),
            new OptionDefString("f", "set bitmap filename", null, ConstFlags1)
        };
        
        /// <summary>
        /// Set bitmap filename
        /// </summary>
        [Description("Set bitmap filename")]
        public string filename
        {
            get
            {
                // Reads the filename key from the FilePath store. The f property uses its own key
                // in the String store.
                return (Options.FilePath["filename"]);
            }
            set
            {
                Options.FilePath["filename"] = (value);
            }
        }
        
        /// <summary>
        /// Set bitmap filename
        /// </summary>
        [Description("Set bitmap filename")]
        public string f
        {
            get
            {
                // f is kept as a plain string under its own key.
                return (Options.String["f"]);
            }
            set
            {
                Options.String["f"] = (value);
            }
        }
    
    }
}

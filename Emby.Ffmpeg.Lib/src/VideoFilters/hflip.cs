/*
 * Declares ffmpeg's hflip filter, which has no options. The static constructor sets an empty
 * option collection plus one video input pin and one video output pin, both accepting
 * AllColorFormats. The instance constructor passes these to VideoFilterBase with the fixed key and
 * capability flags.
 */
using System;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class hflip : Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        const string ConstKey = "hflip";
        
        const string ConstDescription = "Horizontally flip the input video";
        
        static readonly InputPin[] ConstInputs;
        
        static readonly OutputPin[] ConstOutputs;
        
        const bool ConstSliceThreading = true;
        
        /// <summary>
        /// Unlike haldclut, this filter reports timeline support.
        /// </summary>
        const bool ConstTimeline = true;
        
        const bool ConstCommands = false;
        
        public hflip() : 
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        
        static hflip() {
            // The collection is empty because hflip exposes no settings, but it is still created
            // so the constructor receives a collection rather than null.
            OptionDefinitions = new OptionDefCollection();
            ConstInputs = new InputPin[] {
                    new VideoInputPin("default", 0, AllColorFormats)};
            ConstOutputs = new OutputPin[] {
                    new VideoOutputPin("default", 0, AllColorFormats)};
        }
        
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions {
            get;
        }
    }
}

/*
 * Describes the audio filter keyed "ashowinfo", which has one audio input, one audio output and no
 * options. The constructor passes AudioFilterBase the fixed key, the description, the shared pin
 * arrays, three false capability flags and an empty option table.
 */
namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    [System.Serializable]
    public sealed class ashowinfo: AudioFilterBase
    {
        const string ConstKey = "ashowinfo";
        const string ConstDescription = "Show textual information for each audio frame";

        static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new AudioInputPin("default", InOutPinFlags.None,AllSampleFormats)
        };

        static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new AudioOutputPin("default", InOutPinFlags.None,AllSampleFormats)
        };
        /// <summary>
        /// All three capability flags are false. They are passed by position, so their order in the
        /// base call matters.
        /// </summary>
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;
    
        public ashowinfo() 
                    : base(ConstKey, 
                           ConstDescription, 
                           ConstInputs, ConstOutputs, 
                           ConstSliceThreading, 
                           ConstTimeline, 
                           ConstCommands, 
                           OptionDefinitions)
        {
        }

        /// <summary>
        /// The table is empty because the class declares no options and no option properties, which
        /// is also why it has no flag constant.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        { 
        };


    }
}

/*
 * Describes the audio filter keyed "asetpts", which has one audio input, one audio output and a
 * single string option, "expr". The constructor passes the constants and the static option table
 * to AudioFilterBase. The expr property stores its value in the instance's Options under the key
 * the table declares.
 */
namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    [System.Serializable]
    public sealed class asetpts: AudioFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Audio | AvOptionFlags.Filtering;
        const string ConstKey = "asetpts";
        const string ConstDescription = "Set PTS for the output audio frame";

        static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new AudioInputPin("default", InOutPinFlags.None,AllSampleFormats)
        };

        static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new AudioOutputPin("default", InOutPinFlags.None,AllSampleFormats)
        };
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;
    
        public asetpts() 
                    : base(ConstKey, 
                           ConstDescription, 
                           ConstInputs, ConstOutputs, 
                           ConstSliceThreading, 
                           ConstTimeline, 
                           ConstCommands, 
                           OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        { 


                new OptionDefString("expr", "Expression determining the frame timestamp",
                            null, 
                         ConstFlags1),

        };


        [Description("Expression determining the frame timestamp")]
        [DefaultValue(null)]
        public string expr { get { return (string)Options.String["expr"]; } set { Options.String["expr"] = value; } }

    }
}

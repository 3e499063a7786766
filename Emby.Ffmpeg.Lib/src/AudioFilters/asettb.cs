/*
 * Describes the audio filter keyed "asettb", which has one audio input and one audio output. Its
 * two string options, "expr" and "tb", share one description and a null default. The constructor
 * passes them, along with the fixed key, the shared pins and the capability flags, to
 * AudioFilterBase. The expr and tb properties each read and write their own key in Options.String.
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
    public sealed class asettb: AudioFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Audio | AvOptionFlags.Filtering;
        const string ConstKey = "asettb";
        const string ConstDescription = "Set timebase for the audio output link";

        /// <summary>
        /// Like the output array, this is static and shared by every instance of the class.
        /// </summary>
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
    
        public asettb() 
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


                new OptionDefString("expr", "set expression determining the output timebase",
                            null, 
                         ConstFlags1),

                new OptionDefString("tb", "set expression determining the output timebase",
                            null, 
                         ConstFlags1),

        };


        [Description("Set expression determining the output timebase")]
        [DefaultValue(null)]
        public string expr { get { return (string)Options.String["expr"]; } set { Options.String["expr"] = value; } }

        [Description("Set expression determining the output timebase")]
        [DefaultValue(null)]
        public string tb { get { return (string)Options.String["tb"]; } set { Options.String["tb"] = value; } }

    }
}

/*
 * Describes the audio filter keyed "asetrate", which has one audio input and one audio output. Its
 * option table declares "sample_rate" and "r" as integer options with the same description,
 * default and range. The constructor passes that table, together with the fixed key, the pins and
 * the capability flags, to AudioFilterBase. Each property maps to its own key in the instance's
 * Options.Int.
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
    public sealed class asetrate: AudioFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Audio | AvOptionFlags.Filtering;
        const string ConstKey = "asetrate";
        const string ConstDescription = "Change the sample rate without altering the data";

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
    
        public asetrate() 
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


                new OptionDefInt("sample_rate", "set the sample rate",
                            44100, 
                         ConstFlags1,
                         1,
                         int.MaxValue),

                new OptionDefInt("r", "set the sample rate",
                            44100, 
                         ConstFlags1,
                         1,
                         int.MaxValue),

        };


        [Description("Set the sample rate")]
        [DefaultValue(44100)]
        public int? sample_rate { get { return (int?)Options.Int["sample_rate"]; } set { Options.Int["sample_rate"] = value; } }

        [Description("Set the sample rate")]
        [DefaultValue(44100)]
        public int? r { get { return (int?)Options.Int["r"]; } set { Options.Int["r"] = value; } }

    }
}

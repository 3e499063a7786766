/*
 * Describes an audio filter keyed "asetnsamples" with one audio input and one audio output, and
 * exposes its options as typed properties. The constructor hands AudioFilterBase the fixed key,
 * the description, the shared pin arrays, three capability flags and the static option table. Each
 * property reads or writes the instance's Options store under the name the table defines, so the
 * table entry and the property must stay spelled alike. The table holds two integer options and
 * two boolean options, and each pair shares a description.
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
    public sealed class asetnsamples: AudioFilterBase
    {
        /// <summary>
        /// Every option in the table below carries these combined Audio and Filtering flags.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Audio | AvOptionFlags.Filtering;
        const string ConstKey = "asetnsamples";
        const string ConstDescription = "Set the number of samples for each output audio frames";

        /// <summary>
        /// Static, so every instance passes this same pin array to the base constructor.
        /// </summary>
        static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new AudioInputPin("default", InOutPinFlags.None,AllSampleFormats)
        };

        static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new AudioOutputPin("default", InOutPinFlags.None,AllSampleFormats)
        };
        /// <summary>
        /// These are passed to the base constructor by position, so reordering these three
        /// arguments would swap their meanings.
        /// </summary>
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;
    
        public asetnsamples() 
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


                new OptionDefInt("nb_out_samples", "set the number of per-frame output samples",
                            1024, 
                         ConstFlags1,
                         1,
                         int.MaxValue),

                new OptionDefInt("n", "set the number of per-frame output samples",
                            1024, 
                         ConstFlags1,
                         1,
                         int.MaxValue),

                new OptionDefBool("pad", "pad last frame with zeros",
                            true, "True",
                         ConstFlags1),

                new OptionDefBool("p", "pad last frame with zeros",
                            true, "True",
                         ConstFlags1),

        };


        [Description("Set the number of per-frame output samples")]
        [DefaultValue(1024)]
        public int? nb_out_samples { get { return (int?)Options.Int["nb_out_samples"]; } set { Options.Int["nb_out_samples"] = value; } }

        [Description("Set the number of per-frame output samples")]
        [DefaultValue(1024)]
        public int? n { get { return (int?)Options.Int["n"]; } set { Options.Int["n"] = value; } }

        [Description("Pad last frame with zeros")]
        [DefaultValue(true)]
        public bool? pad { get { return (bool?)Options.Bool["pad"]; } set { Options.Bool["pad"] = value; } }

        [Description("Pad last frame with zeros")]
        [DefaultValue(true)]
        public bool? p { get { return (bool?)Options.Bool["p"]; } set { Options.Bool["p"] = value; } }

    }
}

/*
 * Declares the adelay filter's metadata: one input and one output pin over five planar sample
 * formats, plus a two-entry option table. The static constructor fills the pin arrays and
 * OptionDefinitions once, before any instance constructor passes them to AudioFilterBase. Each
 * instance then reads and writes its settings through the typed Options stores, keyed by option
 * name.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Describes the "adelay" filter. Slice threading is off here, unlike the other filters in this
    /// folder.
    /// </summary>
    [Serializable]
    public sealed class adelay : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "adelay";
        private const string ConstDescription = "Delay one or more audio channels";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        public adelay() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


        /// <summary>
        /// Free-form text with no [DefaultValue]. The setter stores it exactly as given.
        /// </summary>
        [Description("Set list of delays for each channel")]
        public string delays
        {
            // The key "delays" must match the name given to the OptionDefString in the static
            // constructor, or this property and its definition address different entries.
            get => Options.String["delays"];
            set => Options.String["delays"] = value;
        }

        /// <summary>
        /// Defaults to false. Per its description, it affects only the channels left over after
        /// those listed in delays.
        /// </summary>
        [Description("Use last available delay for remained channels")]
        [DefaultValue(false)]
        public bool? all
        {
            get => Options.Bool["all"];
            set => Options.Bool["all"] = value;
        }

        static adelay()
        {
            // The input lists the same five planar formats, in the same order, as the output, and
            // no packed formats are offered.
            ConstInputs = new InputPin[]
            {
                new AudioInputPin("default", 0, new SampleFormats[]{SampleFormats.U8P, SampleFormats.S16P, SampleFormats.S32P, SampleFormats.FLTP, SampleFormats.DBLP})
            };
            ConstOutputs = new OutputPin[]
            {
                new AudioOutputPin("default", 0, new SampleFormats[]{SampleFormats.U8P, SampleFormats.S16P, SampleFormats.S32P, SampleFormats.FLTP, SampleFormats.DBLP})
            };
            OptionDefCollection optionDefs = new OptionDefCollection();
            // The null default pairs with the missing [DefaultValue] on the delays property.
            optionDefs.Add(new OptionDefString("delays", "set list of delays for each channel", null, ConstFlags1));
            // This false default must match the [DefaultValue(false)] on the all property.
            optionDefs.Add(new OptionDefBool("all", "use last available delay for remained channels", false, ConstFlags1));
            OptionDefinitions = optionDefs;
        }
    }
}

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Wraps anlmf with two audio inputs, input at index 0 and desired at index 1, and one output.
    /// All three pins list the same single sample format. The desired stream has to be connected as
    /// the second input.
    /// </summary>
    [System.Serializable]
    public sealed class LeastMeanFourthFilter
      : Emby.Ffmpeg.Model.Features.Filters.AudioFilterBase
    {
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544);
        private const string ConstKey = "anlmf";
        private const string ConstDescription = "Apply Normalized Least-Mean-Fourth algorithm to first audio stream";
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs = new Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] { new Emby.Ffmpeg.Model.Features.Filters.Pins.AudioInputPin("input", 0, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Enums.SampleFormats>) new Emby.Media.Model.Enums.SampleFormats[] { ((Emby.Media.Model.Enums.SampleFormats) 8) }), new Emby.Ffmpeg.Model.Features.Filters.Pins.AudioInputPin("desired", 1, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Enums.SampleFormats>) new Emby.Media.Model.Enums.SampleFormats[] { ((Emby.Media.Model.Enums.SampleFormats) 8) }) };
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs = new Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] { new Emby.Ffmpeg.Model.Features.Filters.Pins.AudioOutputPin("default", 0, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Enums.SampleFormats>) new Emby.Media.Model.Enums.SampleFormats[] { ((Emby.Media.Model.Enums.SampleFormats) 8) }) };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        
        /// <summary>
        /// As in the denoise filter, the static constructor has set OptionDefinitions before this
        /// runs. The literal arguments repeat the Const fields and must change with them.
        /// </summary>
        public LeastMeanFourthFilter()
          : base("anlmf", "Apply Normalized Least-Mean-Fourth algorithm to first audio stream", (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin>)LeastMeanFourthFilter.ConstInputs, (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin>)LeastMeanFourthFilter.ConstOutputs, true, true, false, LeastMeanFourthFilter.OptionDefinitions)
        {
        }

        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions
        {
          get;
        }

        /// <summary>
        /// order is registered from 1 to 32767, the largest signed 16-bit value, with a default of
        /// 256.
        /// </summary>
        [System.ComponentModel.Description("Set the filter order")]
        [System.ComponentModel.DefaultValue(256)]
        public int? order
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Int["order"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Int["order"] = value;
          }
        }

        /// <summary>
        /// mu is registered from 0 to 2 with a default of 0.75. eps runs from 0 to 1 with its
        /// default of 1 at the top of the range. leakage runs from 0 to 1 with its default of 0 at
        /// the bottom.
        /// </summary>
        [System.ComponentModel.Description("Set the filter mu")]
        [System.ComponentModel.DefaultValue(0.75)]
        public float? mu
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["mu"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["mu"] = value;
          }
        }

        [System.ComponentModel.Description("Set the filter eps")]
        [System.ComponentModel.DefaultValue(1)]
        public float? eps
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["eps"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["eps"] = value;
          }
        }

        [System.ComponentModel.Description("Set the filter leakage")]
        [System.ComponentModel.DefaultValue(0)]
        public float? leakage
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["leakage"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["leakage"] = value;
          }
        }

        /// <summary>
        /// The getter casts without a range check, so a stored value outside 0 to 3 comes back as
        /// an undefined out_modeEnum member. Null comes back only when the stored value is null.
        /// The default 2 selects output.
        /// </summary>
        [System.ComponentModel.Description("Set output mode")]
        [System.ComponentModel.DefaultValue(2)]
        public LeastMeanFourthFilter.out_modeEnum? out_mode
        {
          get
          {
            int? nullable = ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Int["out_mode"];
            return !nullable.HasValue ? new LeastMeanFourthFilter.out_modeEnum?() : new LeastMeanFourthFilter.out_modeEnum?((LeastMeanFourthFilter.out_modeEnum) nullable.GetValueOrDefault());
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Int["out_mode"] = value.HasValue ? new int?((int) value.GetValueOrDefault()) : new int?();
          }
        }

        /// <summary>
        /// Unlike the denoise filter, these options have no one-letter aliases, so each is
        /// registered once.
        /// </summary>
        static LeastMeanFourthFilter()
        {
            var num = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("order", "set the filter order", new int?(256), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new int?(1), new int?(32767)));
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("mu", "set the filter mu", new double?(0.75), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new double?((double)0), new double?((double)2)));
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("eps", "set the filter eps", new float?(1f), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new float?(0f), new float?(1f)));
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("leakage", "set the filter leakage", new float?(0f), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new float?(0f), new float?(1f)));
            var optionDefCollection = num;
            // out_mode has four entries: 0 i input, 1 d desired, 2 o output, 3 n noise. The 0 to 3
            // range must grow with any added entry.
            var option = "out_mode";
            var instance = "set output mode";
            var valueType1 = new int?(2);
            var flags = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544);
            var valueType2 = new int?(0);
            var valueType3 = new int?(3);
            var optionEnumValueCollection = new Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection();
            ((Emby.Ffmpeg.Model.Options.Collections.EnumValueCollectionBase<int, Emby.Ffmpeg.Model.Options.Definitions.OptionEnumValue>) optionEnumValueCollection).Add(0, "i", "input", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544));
            ((Emby.Ffmpeg.Model.Options.Collections.EnumValueCollectionBase<int, Emby.Ffmpeg.Model.Options.Definitions.OptionEnumValue>) optionEnumValueCollection).Add(1, "d", "desired", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544));
            ((Emby.Ffmpeg.Model.Options.Collections.EnumValueCollectionBase<int, Emby.Ffmpeg.Model.Options.Definitions.OptionEnumValue>) optionEnumValueCollection).Add(2, "o", "output", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544));
            ((Emby.Ffmpeg.Model.Options.Collections.EnumValueCollectionBase<int, Emby.Ffmpeg.Model.Options.Definitions.OptionEnumValue>) optionEnumValueCollection).Add(3, "n", "noise", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544));
            var enumValueCollection = optionEnumValueCollection;
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)optionDefCollection).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum(option, instance, valueType1, flags, valueType2, valueType3, (System.Type) null, enumValueCollection));
            LeastMeanFourthFilter.OptionDefinitions = num;
        }

        /// <summary>
        /// Member order gives the stored integer and must match the entries registered for
        /// out_mode: Input 0, Desired 1, Output 2, Noise 3.
        /// </summary>
        public enum out_modeEnum
        {
            [System.ComponentModel.Description("Input")]
            Input,
            [System.ComponentModel.Description("Desired")]
            Desired,
            [System.ComponentModel.Description("Output")]
            Output,
            [System.ComponentModel.Description("Noise")]
            Noise,
        }
    }
}

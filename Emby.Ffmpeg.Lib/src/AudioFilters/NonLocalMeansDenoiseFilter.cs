namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Wraps the anlmdn filter with one audio input pin and one audio output pin, both listing the
    /// same single sample format. Each option is exposed under its long name and its short name.
    /// </summary>
    [System.Serializable]
    public sealed class NonLocalMeansDenoiseFilter
      : Emby.Ffmpeg.Model.Features.Filters.AudioFilterBase
    {
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544);
        private const string ConstKey = "anlmdn";
        private const string ConstDescription = "Reduce broadband noise from stream using Non-Local Means";
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs = new Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] { new Emby.Ffmpeg.Model.Features.Filters.Pins.AudioInputPin("default", 0, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Enums.SampleFormats>) new Emby.Media.Model.Enums.SampleFormats[] { ((Emby.Media.Model.Enums.SampleFormats) 8) }) };
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs = new Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] { new Emby.Ffmpeg.Model.Features.Filters.Pins.AudioOutputPin("default", 0, (System.Collections.Generic.IEnumerable<Emby.Media.Model.Enums.SampleFormats>) new Emby.Media.Model.Enums.SampleFormats[] { ((Emby.Media.Model.Enums.SampleFormats) 8) }) };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        
        /// <summary>
        /// The constructor reads OptionDefinitions, which the static constructor fills. C# runs the
        /// static constructor before the first instance is built, so the definitions are already
        /// set here. The key, the description and the three booleans repeat the values of ConstKey,
        /// ConstDescription, ConstSliceThreading, ConstTimeline and ConstCommands, so change them
        /// together.
        /// </summary>
        public NonLocalMeansDenoiseFilter()
          : base("anlmdn", "Reduce broadband noise from stream using Non-Local Means", (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin>)NonLocalMeansDenoiseFilter.ConstInputs, (System.Collections.Generic.IEnumerable<Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin>)NonLocalMeansDenoiseFilter.ConstOutputs, true, true, false, NonLocalMeansDenoiseFilter.OptionDefinitions)
        {
        }

        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions
        {
          get;
        }
        
        /// <summary>
        /// Setting strength leaves s unchanged, because they are separate keys. The default is also
        /// the lower bound of the 1e-05 to 10000 range registered for both names. This DefaultValue
        /// and the one on ShortStrength must follow the definition if it changes.
        /// </summary>
        [System.ComponentModel.Description("Set denoising strength")]
        [System.ComponentModel.DefaultValue(1E-05)]
        public float? strength
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["strength"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["strength"] = value;
          }
        }

        [System.ComponentModel.Description("Set denoising strength")]
        [System.ComponentModel.DefaultValue(1E-05)]
        public float? ShortStrength
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["s"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["s"] = value;
          }
        }

        /// <summary>
        /// The definition holds the default as 0.002 seconds, which is 2 ms, or 96 samples at a 48
        /// kHz sample rate. The patch and p definitions pass no minimum or maximum.
        /// </summary>
        [System.ComponentModel.Description("Set patch duration")]
        [System.ComponentModel.DefaultValue(0.002)]
        public System.TimeSpan? patch
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Duration["patch"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Duration["patch"] = value;
          }
        }

        [System.ComponentModel.Description("Set patch duration")]
        [System.ComponentModel.DefaultValue(0.002)]
        public System.TimeSpan? ShortPatch
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Duration["p"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Duration["p"] = value;
          }
        }

        /// <summary>
        /// The research default of 0.006 seconds is 6 ms, three times the patch default, or 288
        /// samples at 48 kHz. Like patch, it is registered without bounds.
        /// </summary>
        [System.ComponentModel.Description("Set research duration")]
        [System.ComponentModel.DefaultValue(0.006)]
        public System.TimeSpan? research
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Duration["research"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Duration["research"] = value;
          }
        }

        [System.ComponentModel.Description("Set research duration")]
        [System.ComponentModel.DefaultValue(0.006)]
        public System.TimeSpan? ShortResearch
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Duration["r"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Duration["r"] = value;
          }
        }

        /// <summary>
        /// The getter casts the stored int straight to outputEnum, and C# does not range-check that
        /// cast. A stored value outside 0 to 2 comes back as an undefined member rather than null,
        /// and null comes back only when the stored value is null.
        /// </summary>
        [System.ComponentModel.Description("Set output mode")]
        [System.ComponentModel.DefaultValue(1)]
        public NonLocalMeansDenoiseFilter.outputEnum? output
        {
          get
          {
            int? nullable = ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Int["output"];
            return !nullable.HasValue ? new NonLocalMeansDenoiseFilter.outputEnum?() : new NonLocalMeansDenoiseFilter.outputEnum?((NonLocalMeansDenoiseFilter.outputEnum) nullable.GetValueOrDefault());
          }
          // Null is stored as null; otherwise the member's integer is stored. This is why the
          // member order must match the registered values.
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Int["output"] = value.HasValue ? new int?((int) value.GetValueOrDefault()) : new int?();
          }
        }

        /// <summary>
        /// ShortOutputMode writes the o key through oEnum, a separate type from outputEnum with the
        /// same members. Values move between the two types only through their integers.
        /// </summary>
        [System.ComponentModel.Description("Set output mode")]
        [System.ComponentModel.DefaultValue(1)]
        public NonLocalMeansDenoiseFilter.oEnum? ShortOutputMode
        {
          get
          {
            int? nullable = ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Int["o"];
            return !nullable.HasValue ? new NonLocalMeansDenoiseFilter.oEnum?() : new NonLocalMeansDenoiseFilter.oEnum?((NonLocalMeansDenoiseFilter.oEnum) nullable.GetValueOrDefault());
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Int["o"] = value.HasValue ? new int?((int) value.GetValueOrDefault()) : new int?();
          }
        }

        /// <summary>
        /// smooth and m accept 1 to 1000, with 11 as the default. The type is float, so fractional
        /// values within that range can be set.
        /// </summary>
        [System.ComponentModel.Description("Set smooth factor")]
        [System.ComponentModel.DefaultValue(11)]
        public float? smooth
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["smooth"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["smooth"] = value;
          }
        }

        [System.ComponentModel.Description("Set smooth factor")]
        [System.ComponentModel.DefaultValue(11)]
        public float? ShortSmooth
        {
          get
          {
            return ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["m"];
          }
          set
          {
            ((Emby.Ffmpeg.Model.Options.Collections.BaseOptions) this.Options).Float["m"] = value;
          }
        }

        static NonLocalMeansDenoiseFilter()
        {
            // Every option is registered twice, under its long name and its one-letter alias, with
            // the same description, default, flags and range. Keep each pair identical, because
            // the typed properties read and write them as separate keys.
            var num = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection();
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("strength", "set denoising strength", new double?(1E-05), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new double?(1E-05), new double?((double)10000)));
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("s", "set denoising strength", new double?(1E-05), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new double?(1E-05), new double?((double)10000)));
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefDuration("patch", "set patch duration", new double?(0.002), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new double?(), new double?()));
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefDuration("p", "set patch duration", new double?(0.002), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new double?(), new double?()));
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefDuration("research", "set research duration", new double?(0.006), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new double?(), new double?()));
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefDuration("r", "set research duration", new double?(0.006), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new double?(), new double?()));
            // The output option and its o alias each build their own list with the same three
            // entries: 0 i input, 1 o output, 2 n noise. The default 1 selects output, and the
            // range 0 to 2 covers exactly these entries.
            var optionDefCollection1 = num;
            var option1 = "output";
            var instance = "set output mode";
            var valueType1 = new int?(1);
            var flags1 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544);
            var valueType2 = new int?(0);
            var valueType3 = new int?(2);
            var optionEnumValueCollection1 = new Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection();
            ((Emby.Ffmpeg.Model.Options.Collections.EnumValueCollectionBase<int, Emby.Ffmpeg.Model.Options.Definitions.OptionEnumValue>) optionEnumValueCollection1).Add(0, "i", "input", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544));
            ((Emby.Ffmpeg.Model.Options.Collections.EnumValueCollectionBase<int, Emby.Ffmpeg.Model.Options.Definitions.OptionEnumValue>) optionEnumValueCollection1).Add(1, "o", "output", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544));
            ((Emby.Ffmpeg.Model.Options.Collections.EnumValueCollectionBase<int, Emby.Ffmpeg.Model.Options.Definitions.OptionEnumValue>) optionEnumValueCollection1).Add(2, "n", "noise", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544));
            var enumValueCollection1 = optionEnumValueCollection1;
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)optionDefCollection1).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum(option1, instance, valueType1, flags1, valueType2, valueType3, (System.Type) null, enumValueCollection1));
            var optionDefCollection2 = num;
            var option2 = "o";
            var instance1 = "set output mode";
            var valueType4 = new int?(1);
            var flags2 = ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544);
            var valueType5 = new int?(0);
            var valueType6 = new int?(2);
            var optionEnumValueCollection2 = new Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection();
            ((Emby.Ffmpeg.Model.Options.Collections.EnumValueCollectionBase<int, Emby.Ffmpeg.Model.Options.Definitions.OptionEnumValue>) optionEnumValueCollection2).Add(0, "i", "input", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544));
            ((Emby.Ffmpeg.Model.Options.Collections.EnumValueCollectionBase<int, Emby.Ffmpeg.Model.Options.Definitions.OptionEnumValue>) optionEnumValueCollection2).Add(1, "o", "output", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544));
            ((Emby.Ffmpeg.Model.Options.Collections.EnumValueCollectionBase<int, Emby.Ffmpeg.Model.Options.Definitions.OptionEnumValue>) optionEnumValueCollection2).Add(2, "n", "noise", ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544));
            var enumValueCollection2 = optionEnumValueCollection2;
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)optionDefCollection2).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum(option2, instance1, valueType4, flags2, valueType5, valueType6, (System.Type) null, enumValueCollection2));
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("smooth", "set smooth factor", new float?(11f), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new float?(1f), new float?(1000f)));
            ((System.Collections.Generic.List<Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase>)num).Add((Emby.Ffmpeg.Model.Options.Definitions.OptionDefBase)new Emby.Ffmpeg.Model.Options.Definitions.OptionDefFloat("m", "set smooth factor", new float?(11f), ((Emby.Ffmpeg.Model.Enums.AvOptionFlags) 65544), new float?(1f), new float?(1000f)));
            // Every constructor call passes this same collection object to the base.
            NonLocalMeansDenoiseFilter.OptionDefinitions = num;
        }

        /// <summary>
        /// Member order is the option value: Input 0, Output 1, Noise 2, matching the i, o and n
        /// entries registered for o. Reordering or inserting members shifts every stored value.
        /// </summary>
        public enum oEnum
        {
            [System.ComponentModel.Description("Input")]
            Input,
            [System.ComponentModel.Description("Output")]
            Output,
            [System.ComponentModel.Description("Noise")]
            Noise,
        }

        /// <summary>
        /// The same order rule as oEnum applies, matched to the entries registered for output.
        /// </summary>
        public enum outputEnum
        {
            [System.ComponentModel.Description("Input")]
            Input,
            [System.ComponentModel.Description("Output")]
            Output,
            [System.ComponentModel.Description("Noise")]
            Noise,
        }
    }
}

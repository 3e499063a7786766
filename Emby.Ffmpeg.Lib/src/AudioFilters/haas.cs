/*
 * Describes the haas audio filter to the option model in the same form as flanger. The static
 * constructor builds one interleaved-double input pin, one output pin and thirteen option
 * definitions, and the instance constructor hands these statics to AudioFilterBase. Each property
 * maps one option name to the Options store, using the Double, Bool or Int view that matches its
 * definition type. The left and right settings come in matching sets of delay, balance, gain and
 * phase, with defaults that differ between the two sides. Only middle_source is an enum; it is
 * stored as an integer and surfaced as a nested enum.
 */
namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    
    [Serializable]
    public sealed class haas : AudioFilterBase
    {
        /// <summary>
        /// Shared by every option and enum value in the definition table.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = (Emby.Ffmpeg.Model.Enums.AvOptionFlags)(Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering);
        
        private const string ConstKey = "haas";
        
        private const string ConstDescription = "Apply Haas Stereo Enhancer";
        
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs ;
        
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs ;
        
        private const bool ConstSliceThreading = false;
        
        private const bool ConstTimeline = false;
        
        private const bool ConstCommands = false;
        
        /// <summary>
        /// Runs once before the first instance, so the instance constructor never sees unset pins
        /// or definitions.
        /// </summary>
        static haas()
        {
            // DBL is the interleaved double format, unlike the planar format flanger declares, so
            // the two filters do not share a sample layout.
            ConstInputs = new InputPin[] {new AudioInputPin("default", 0, new SampleFormats[] {SampleFormats.DBL})};
            ConstOutputs = new OutputPin[] {new AudioOutputPin("default", 0, new SampleFormats[] {SampleFormats.DBL})};
            // The level and gain options share a range of 0.015625, which is 1/64, to 64, with a
            // default of 1. Delays run from 0 to 40 and balances from -1 to 1. OptionDefBool takes
            // its default both as a bool and as the text False or True. In the middle_source list,
            // mid and side carry the extra text L+R and L-R, the same text their enum members hold
            // as descriptions.
            OptionDefinitions = new OptionDefCollection(){new OptionDefDouble("level_in", "set level in", 1, ConstFlags1, 0.015625, 64), new OptionDefDouble("level_out", "set level out", 1, ConstFlags1, 0.015625, 64), new OptionDefDouble("side_gain", "set side gain", 1, ConstFlags1, 0.015625, 64), new OptionDefEnum("middle_source", "set middle source", 2, ConstFlags1, 0, 3, null, new EnumValueCollection(){{0, "left", null, ConstFlags1}, {1, "right", null, ConstFlags1}, {2, "mid", "L+R", ConstFlags1}, {3, "side", "L-R", ConstFlags1}}), new OptionDefBool("middle_phase", "set middle phase", false, "False", ConstFlags1), new OptionDefDouble("left_delay", "set left delay", 2.05, ConstFlags1, 0, 40), new OptionDefDouble("left_balance", "set left balance", -1, ConstFlags1, -1, 1), new OptionDefDouble("left_gain", "set left gain", 1, ConstFlags1, 0.015625, 64), new OptionDefBool("left_phase", "set left phase", false, "False", ConstFlags1), new OptionDefDouble("right_delay", "set right delay", 2.12, ConstFlags1, 0, 40), new OptionDefDouble("right_balance", "set right balance", 1, ConstFlags1, -1, 1), new OptionDefDouble("right_gain", "set right gain", 1, ConstFlags1, 0.015625, 64), new OptionDefBool("right_phase", "set right phase", true, "True", ConstFlags1)};
        }
        
        /// <summary>
        /// Relies on the static constructor having filled ConstInputs, ConstOutputs and
        /// OptionDefinitions first.
        /// </summary>
        public haas() : 
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// Set only in the static constructor; the same collection object is given to every
        /// instance.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        /// <summary>
        /// Writes go to the double view of Options without checking the 1/64 to 64 range; null
        /// passes through in both directions.
        /// </summary>
        [System.ComponentModel.Description("Set level in")]
        [System.ComponentModel.DefaultValue(1)]
        public double? level_in
        {
            get
            {
                return Options.Double["level_in"];
            }
            set
            {
                Options.Double["level_in"] = value;
            }
        }
        
        [System.ComponentModel.Description("Set level out")]
        [System.ComponentModel.DefaultValue(1)]
        public double? level_out
        {
            get
            {
                return Options.Double["level_out"];
            }
            set
            {
                Options.Double["level_out"] = value;
            }
        }
        
        [System.ComponentModel.Description("Set side gain")]
        [System.ComponentModel.DefaultValue(1)]
        public double? side_gain
        {
            get
            {
                return Options.Double["side_gain"];
            }
            set
            {
                Options.Double["side_gain"] = value;
            }
        }
        
        /// <summary>
        /// The default of 2 selects mid, the L+R source.
        /// </summary>
        [System.ComponentModel.Description("Set middle source")]
        [System.ComponentModel.DefaultValue(2)]
        public middle_sourceEnum? middle_source
        {
            get
            {
                // Read through the integer view, matching the OptionDefEnum defined under this
                // key.
                int? val = Options.Int["middle_source"];
                if (val.HasValue)
                {
                    // A plain cast with no range check, so a stored integer outside 0 to 3 comes
                    // back as an unnamed middle_sourceEnum value.
                    return ((middle_sourceEnum?)(val));
                }
                return null;
            }
            set
            {
                // Null stays null; otherwise left stores 0, right 1, mid 2 and side 3.
                Options.Int["middle_source"] = (int?)(value);
            }
        }
        
        /// <summary>
        /// Booleans use the Bool view of Options, with null passed through unchanged in both
        /// directions.
        /// </summary>
        [System.ComponentModel.Description("Set middle phase")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? middle_phase
        {
            get
            {
                return Options.Bool["middle_phase"];
            }
            set
            {
                Options.Bool["middle_phase"] = value;
            }
        }
        
        /// <summary>
        /// The left and right defaults differ, 2.05 here and 2.12 for right_delay, so the two sides
        /// get different delays unless changed.
        /// </summary>
        [System.ComponentModel.Description("Set left delay")]
        [System.ComponentModel.DefaultValue(2.05)]
        public double? left_delay
        {
            get
            {
                return Options.Double["left_delay"];
            }
            set
            {
                Options.Double["left_delay"] = value;
            }
        }
        
        /// <summary>
        /// The default of -1 here and 1 for right_balance sit at opposite ends of the shared -1 to
        /// 1 range.
        /// </summary>
        [System.ComponentModel.Description("Set left balance")]
        [System.ComponentModel.DefaultValue(-1)]
        public double? left_balance
        {
            get
            {
                return Options.Double["left_balance"];
            }
            set
            {
                Options.Double["left_balance"] = value;
            }
        }
        
        [System.ComponentModel.Description("Set left gain")]
        [System.ComponentModel.DefaultValue(1)]
        public double? left_gain
        {
            get
            {
                return Options.Double["left_gain"];
            }
            set
            {
                Options.Double["left_gain"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to false like middle_phase, while right_phase defaults to true.
        /// </summary>
        [System.ComponentModel.Description("Set left phase")]
        [System.ComponentModel.DefaultValue(false)]
        public bool? left_phase
        {
            get
            {
                return Options.Bool["left_phase"];
            }
            set
            {
                Options.Bool["left_phase"] = value;
            }
        }
        
        /// <summary>
        /// Bounded from 0 to 40 by its definition, the same range as left_delay.
        /// </summary>
        [System.ComponentModel.Description("Set right delay")]
        [System.ComponentModel.DefaultValue(2.12)]
        public double? right_delay
        {
            get
            {
                return Options.Double["right_delay"];
            }
            set
            {
                Options.Double["right_delay"] = value;
            }
        }
        
        [System.ComponentModel.Description("Set right balance")]
        [System.ComponentModel.DefaultValue(1)]
        public double? right_balance
        {
            get
            {
                return Options.Double["right_balance"];
            }
            set
            {
                Options.Double["right_balance"] = value;
            }
        }
        
        [System.ComponentModel.Description("Set right gain")]
        [System.ComponentModel.DefaultValue(1)]
        public double? right_gain
        {
            get
            {
                return Options.Double["right_gain"];
            }
            set
            {
                Options.Double["right_gain"] = value;
            }
        }
        
        /// <summary>
        /// The only phase option whose default is true, matching the True text given to its
        /// OptionDefBool.
        /// </summary>
        [System.ComponentModel.Description("Set right phase")]
        [System.ComponentModel.DefaultValue(true)]
        public bool? right_phase
        {
            get
            {
                return Options.Bool["right_phase"];
            }
            set
            {
                Options.Bool["right_phase"] = value;
            }
        }
        
        /// <summary>
        /// Each member's value must equal the integer the definition lists for that name, because
        /// the property converts by plain casts.
        /// </summary>
        public enum middle_sourceEnum
        {
            
            [System.ComponentModel.Description("The left value")]
            left = 0,
            
            [System.ComponentModel.Description("The right value")]
            right = 1,
            
            /// <summary>
            /// This description matches the extra text given to the mid entry in the definition
            /// list.
            /// </summary>
            [System.ComponentModel.Description("L+R")]
            mid = 2,
            
            [System.ComponentModel.Description("L-R")]
            side = 3,
        }
    }
}

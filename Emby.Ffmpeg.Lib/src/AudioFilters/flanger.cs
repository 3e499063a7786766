/*
 * Describes the flanger audio filter to the option model. The static constructor builds one
 * planar-double input pin, one output pin and eight option definitions, and every instance passes
 * these shared statics to AudioFilterBase. Typed nullable properties then read and write the
 * instance's Options store by the same string keys the definitions use, so a key renamed in one
 * place must be renamed in the other. The two enum-valued options are stored as integers and cast
 * to nested enums when read.
 */
namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    
    /// <summary>
    /// The class declares no instance fields of its own; per-instance option values live in the
    /// inherited Options.
    /// </summary>
    [Serializable]
    public sealed class flanger : AudioFilterBase
    {
        /// <summary>
        /// Every option and enum value below carries this same flag pair.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = (Emby.Ffmpeg.Model.Enums.AvOptionFlags)(Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering);
        
        private const string ConstKey = "flanger";
        
        private const string ConstDescription = "Apply a flanging effect to the audio";
        
        /// <summary>
        /// Filled in the static constructor rather than inline, and shared by every instance
        /// through the base constructor call.
        /// </summary>
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs ;
        
        private static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs ;
        
        private const bool ConstSliceThreading = false;
        
        private const bool ConstTimeline = false;
        
        private const bool ConstCommands = false;
        
        /// <summary>
        /// Runs once, before the first instance is created, so the pins and OptionDefinitions are
        /// set before the instance constructor hands them to the base class.
        /// </summary>
        static flanger()
        {
            // DBLP is the planar double format, so the single pin named default at index 0 takes
            // and gives only that layout.
            ConstInputs = new InputPin[] {new AudioInputPin("default", 0, new SampleFormats[] {SampleFormats.DBLP})};
            ConstOutputs = new OutputPin[] {new AudioOutputPin("default", 0, new SampleFormats[] {SampleFormats.DBLP})};
            // For each OptionDefDouble, the third argument is the default and matches the
            // DefaultValue attribute on the property, and the last two bound the value, for
            // example regen from -95 to 95 and speed from 0.1 to 10. The shape list maps two names
            // to each value, so triangular and t both store 1, and sinusoidal and s both store 0.
            OptionDefinitions = new OptionDefCollection(){new OptionDefDouble("delay", "base delay in milliseconds", 0, ConstFlags1, 0, 30), new OptionDefDouble("depth", "added swept delay in milliseconds", 2, ConstFlags1, 0, 10), new OptionDefDouble("regen", "percentage regeneration (delayed signal feedback)", 0, ConstFlags1, -95, 95), new OptionDefDouble("width", "percentage of delayed signal mixed with original", 71, ConstFlags1, 0, 100), new OptionDefDouble("speed", "sweeps per second (Hz)", 0.5, ConstFlags1, 0.1, 10), new OptionDefEnum("shape", "swept wave shape", 0, ConstFlags1, 0, 1, null, new EnumValueCollection(){{1, "triangular", null, ConstFlags1}, {1, "t", null, ConstFlags1}, {0, "sinusoidal", null, ConstFlags1}, {0, "s", null, ConstFlags1}}), new OptionDefDouble("phase", "swept wave percentage phase-shift for multi-channel", 25, ConstFlags1, 0, 100), new OptionDefEnum("interp", "delay-line interpolation", 0, ConstFlags1, 0, 1, null, new EnumValueCollection(){{0, "linear", null, ConstFlags1}, {1, "quadratic", null, ConstFlags1}})};
        }
        
        /// <summary>
        /// Instances differ only in their option values; key, pins and definitions are the shared
        /// statics.
        /// </summary>
        public flanger() : 
                base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// Assigned once in the static constructor; with only a getter it cannot be replaced from
        /// outside.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        
        /// <summary>
        /// Reads and writes go straight to the double view of Options under the key delay; no range
        /// check against the 0 to 30 bound is made here.
        /// </summary>
        [System.ComponentModel.Description("Base delay in milliseconds")]
        [System.ComponentModel.DefaultValue(0)]
        public double? delay
        {
            get
            {
                return Options.Double["delay"];
            }
            set
            {
                Options.Double["delay"] = value;
            }
        }
        
        [System.ComponentModel.Description("Added swept delay in milliseconds")]
        [System.ComponentModel.DefaultValue(2)]
        public double? depth
        {
            get
            {
                return Options.Double["depth"];
            }
            set
            {
                Options.Double["depth"] = value;
            }
        }
        
        /// <summary>
        /// The only flanger option whose range goes negative, from -95 to 95.
        /// </summary>
        [System.ComponentModel.Description("Percentage regeneration (delayed signal feedback)")]
        [System.ComponentModel.DefaultValue(0)]
        public double? regen
        {
            get
            {
                return Options.Double["regen"];
            }
            set
            {
                Options.Double["regen"] = value;
            }
        }
        
        [System.ComponentModel.Description("Percentage of delayed signal mixed with original")]
        [System.ComponentModel.DefaultValue(71)]
        public double? width
        {
            get
            {
                return Options.Double["width"];
            }
            set
            {
                Options.Double["width"] = value;
            }
        }
        
        /// <summary>
        /// At the default of 0.5 sweeps per second, one sweep takes 2 seconds.
        /// </summary>
        [System.ComponentModel.Description("Sweeps per second (Hz)")]
        [System.ComponentModel.DefaultValue(0.5)]
        public double? speed
        {
            get
            {
                return Options.Double["speed"];
            }
            set
            {
                Options.Double["speed"] = value;
            }
        }
        
        [System.ComponentModel.Description("Swept wave shape")]
        [System.ComponentModel.DefaultValue(0)]
        public shapeEnum? shape
        {
            get
            {
                // The enum is held in the integer view, matching the OptionDefEnum defined under
                // the same key.
                int? val = Options.Int["shape"];
                if (val.HasValue)
                {
                    // The cast does no range check, so any stored integer comes back as a
                    // shapeEnum, even one with no named member.
                    return ((shapeEnum?)(val));
                }
                return null;
            }
            set
            {
                // Null stays null; otherwise triangular or t stores 1, and sinusoidal or s stores
                // 0.
                Options.Int["shape"] = (int?)(value);
            }
        }
        
        [System.ComponentModel.Description("Swept wave percentage phase-shift for multi-channel")]
        [System.ComponentModel.DefaultValue(25)]
        public double? phase
        {
            get
            {
                return Options.Double["phase"];
            }
            set
            {
                Options.Double["phase"] = value;
            }
        }
        
        [System.ComponentModel.Description("Delay-line interpolation")]
        [System.ComponentModel.DefaultValue(0)]
        public interpEnum? interp
        {
            get
            {
                int? val = Options.Int["interp"];
                if (val.HasValue)
                {
                    return ((interpEnum?)(val));
                }
                return null;
            }
            set
            {
                Options.Int["interp"] = (int?)(value);
            }
        }
        
        /// <summary>
        /// Because the values repeat, shapeEnum.t equals shapeEnum.triangular, and ToString on a
        /// value of 1 may return either name.
        /// </summary>
        public enum shapeEnum
        {
            
            [System.ComponentModel.Description("The triangular value")]
            triangular = 1,
            
            [System.ComponentModel.Description("The t value")]
            t = 1,
            
            [System.ComponentModel.Description("The sinusoidal value")]
            sinusoidal = 0,
            
            [System.ComponentModel.Description("The s value")]
            s = 0,
        }
        
        /// <summary>
        /// These values must equal the integers in the interp definition's list, 0 for linear and 1
        /// for quadratic, since the property converts by plain casts.
        /// </summary>
        public enum interpEnum
        {
            
            [System.ComponentModel.Description("The linear value")]
            linear = 0,
            
            [System.ComponentModel.Description("The quadratic value")]
            quadratic = 1,
        }
    }
}

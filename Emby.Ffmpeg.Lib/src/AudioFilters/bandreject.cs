/*
 * Exposes the audio band-reject filter as a typed object. The constructor passes the filter key,
 * description, pin arrays, threading, timeline and command flags, and the shared option
 * definitions to AudioFilterBase. Each property is a thin accessor over the base Options store.
 * Most options appear twice, once under a long key and once under a one-letter key, and nothing in
 * this class links the two. Enum options are stored as nullable ints in Options.Int and cast back
 * to the enum on read.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class bandreject : AudioFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        const string ConstKey = @"bandreject";
        const string ConstDescription = @"Apply a two-pole Butterworth band-reject filter";
        static readonly InputPin[] ConstInputs;
        static readonly OutputPin[] ConstOutputs;
        /// <summary>
        /// These three flags go straight to the base constructor: slice threading and timeline
        /// support are declared, and runtime commands are not.
        /// </summary>
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;

        /// <summary>
        /// No per-instance setup happens here; all option values live in the base Options store and
        /// start out unset until a property is assigned.
        /// </summary>
        public bandreject()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static, so every instance hands the same definition collection to the base class.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        #region Instance Options

        /// <summary>
        /// DefaultValue is descriptive metadata from System.ComponentModel and does not assign
        /// 3000; the getter returns whatever Options.Double holds under "frequency".
        /// </summary>
        [Description(@"Set central frequency")]
        [DefaultValue(3000)]
        public double? frequency { get => Options.Double[@"frequency"]; set => Options.Double[@"frequency"] = value; }
        /// <summary>
        /// Reads and writes the "f" key, which is a separate entry from "frequency"; setting both
        /// writes both keys.
        /// </summary>
        [Description(@"Set central frequency")]
        [DefaultValue(3000)]
        public double? CentralFrequencyAlias { get => Options.Double[@"f"]; set => Options.Double[@"f"] = value; }
        
        /// <summary>
        /// The member order differs from the numeric order (Octave is 2 and QFactor is 3). Only the
        /// explicit numbers reach Options, so reordering members is harmless but renumbering
        /// changes the stored value.
        /// </summary>
        public enum width_typeEnum
        {
            [Description(@"Hz")]
            Hertz=1,
            [Description(@"Q-Factor")]
            QFactor=3,
            [Description(@"Octave")]
            Octave=2,
            [Description(@"Slope")]
            Slope=4,
            [Description(@"KHz")]
            KiloHertz=5,
        }

        /// <summary>
        /// The default of 3 maps to QFactor; a setter call with QFactor stores the int 3 under
        /// "width_type".
        /// </summary>
        [Description(@"Set filter-width type")]
        [DefaultValue(3)]
        public width_typeEnum? width_type { get => (width_typeEnum?)Options.Int[@"width_type"]; set => Options.Int[@"width_type"] = (int?)value; }
        
        /// <summary>
        /// Carries the same numbers as width_typeEnum, so a value cast between the two keeps its
        /// meaning.
        /// </summary>
        public enum tEnum
        {
            [Description(@"Hz")]
            Hertz=1,
            [Description(@"Q-Factor")]
            QFactor=3,
            [Description(@"Octave")]
            Octave=2,
            [Description(@"Slope")]
            Slope=4,
            [Description(@"KHz")]
            KiloHertz=5,
        }

        /// <summary>
        /// Stored under "t" as an int, independent of "width_type".
        /// </summary>
        [Description(@"Set filter-width type")]
        [DefaultValue(3)]
        public tEnum? WidthTypeAlias { get => (tEnum?)Options.Int[@"t"]; set => Options.Int[@"t"] = (int?)value; }
        [Description(@"Set width")]
        [DefaultValue(0.5)]
        public double? width { get => Options.Double[@"width"]; set => Options.Double[@"width"] = value; }
        [Description(@"Set width")]
        [DefaultValue(0.5)]
        public double? WidthAlias { get => Options.Double[@"w"]; set => Options.Double[@"w"] = value; }
        /// <summary>
        /// Mix and MixAlias write "mix" and "m" as separate doubles with a declared default of 1.
        /// </summary>
        [Description(@"Set mix")]
        [DefaultValue(1)]
        public double? Mix { get => Options.Double[@"mix"]; set => Options.Double[@"mix"] = value; }
        [Description(@"Set mix")]
        [DefaultValue(1)]
        public double? MixAlias { get => Options.Double[@"m"]; set => Options.Double[@"m"] = value; }
        /// <summary>
        /// A null default means no channel string is described; the value is stored as given under
        /// "channels".
        /// </summary>
        [Description(@"Set channels to filter")]
        [DefaultValue(null)]
        public string channels { get => Options.String[@"channels"]; set => Options.String[@"channels"] = value; }
        [Description(@"Set channels to filter")]
        [DefaultValue(null)]
        public string ChannelsAlias { get => Options.String[@"c"]; set => Options.String[@"c"] = value; }
        [Description(@"Normalize coefficients")]
        [DefaultValue(false)]
        public bool? normalize { get => Options.Bool[@"normalize"]; set => Options.Bool[@"normalize"] = value; }
        [Description(@"Normalize coefficients")]
        [DefaultValue(false)]
        public bool? NormalizeAlias { get => Options.Bool[@"n"]; set => Options.Bool[@"n"] = value; }
        
        /// <summary>
        /// Numbered 0 to 6; the declared default of 0 for transform corresponds to DirectFormI.
        /// </summary>
        public enum transformEnum
        {
            [Description(@"Direct form I")]
            DirectFormI=0,
            [Description(@"Direct form II")]
            DirectFormII=1,
            [Description(@"Transposed direct form I")]
            TransposedDirectFormI=2,
            [Description(@"Transposed direct form II")]
            TransposedDirectFormII=3,
            [Description(@"Lattice-ladder form")]
            latt=4,
            [Description(@"State variable filter form")]
            StateVariable=5,
            [Description(@"Zero-delay filter form")]
            ZeroDelay=6,
        }

        /// <summary>
        /// A nullable cast on both paths, so assigning null passes null through to Options.Int
        /// rather than a number.
        /// </summary>
        [Description(@"Set transform type")]
        [DefaultValue(0)]
        public transformEnum? transform { get => (transformEnum?)Options.Int[@"transform"]; set => Options.Int[@"transform"] = (int?)value; }

        /// <summary>
        /// Same numbering as transformEnum; it backs only the "a" key.
        /// </summary>
        public enum aEnum
        {
            [Description(@"Direct form I")]
            DirectFormI=0,
            [Description(@"Direct form II")]
            DirectFormII=1,
            [Description(@"Transposed direct form I")]
            TransposedDirectFormI=2,
            [Description(@"Transposed direct form II")]
            TransposedDirectFormII=3,
            [Description(@"Lattice-ladder form")]
            latt=4,
            [Description(@"State variable filter form")]
            StateVariable=5,
            [Description(@"Zero-delay filter form")]
            ZeroDelay=6,
        }

        [Description(@"Set transform type")]
        [DefaultValue(0)]
        public aEnum? TransformAlias { get => (aEnum?)Options.Int[@"a"]; set => Options.Int[@"a"] = (int?)value; }
        
        /// <summary>
        /// The Automatic member is -1, which matches the declared default of the precision
        /// properties below.
        /// </summary>
        public enum precisionEnum
        {
            [Description(@"Automatic")]
            auto=-1,
            [Description(@"Signed 16-bit")]
            Signed16=0,
            [Description(@"Signed 32-bit")]
            Signed32=1,
            [Description(@"Floating-point single")]
            FloatSingle=2,
            [Description(@"Floating-point double")]
            FloatDouble=3,
        }

        /// <summary>
        /// Casting the enum to int? writes -1 for auto and 0 to 3 for the fixed formats.
        /// </summary>
        [Description(@"Set filtering precision")]
        [DefaultValue(-1)]
        public precisionEnum? precision { get => (precisionEnum?)Options.Int[@"precision"]; set => Options.Int[@"precision"] = (int?)value; }
        
        public enum rEnum
        {
            [Description(@"Automatic")]
            auto=-1,
            [Description(@"Signed 16-bit")]
            Signed16=0,
            [Description(@"Signed 32-bit")]
            Signed32=1,
            [Description(@"Floating-point single")]
            FloatSingle=2,
            [Description(@"Floating-point double")]
            FloatDouble=3,
        }

        [Description(@"Set filtering precision")]
        [DefaultValue(-1)]
        public rEnum? PrecisionAlias { get => (rEnum?)Options.Int[@"r"]; set => Options.Int[@"r"] = (int?)value; }
        /// <summary>
        /// Stored as a plain nullable int under "blocksize" with no enum or range mapping; the
        /// declared default is 0.
        /// </summary>
        [Description(@"Set the block size")]
        [DefaultValue(0)]
        public int? blocksize { get => Options.Int[@"blocksize"]; set => Options.Int[@"blocksize"] = value; }
        /// <summary>
        /// This is the last alias; it uses the "b" key and is independent of "blocksize".
        /// </summary>
        [Description(@"Set the block size")]
        [DefaultValue(0)]
        public int? BlockSizeAlias { get => Options.Int[@"b"]; set => Options.Int[@"b"] = value; }

        #endregion
    }
}

/*
 * Describes the high-pass biquad audio filter as a typed object whose constant identity, pins,
 * capability flags and static table of ten option definitions are handed to the AudioFilterBase
 * constructor. Every option has a long key and a one-letter alternative name, and the class
 * exposes both. Each long-named property reads and writes under the long key, and its …Short twin
 * reads and writes under the letter key. Options with named constants round-trip through nested
 * enums, and each of those is declared twice, once per key, with identical members. Every
 * definition carries the Runtime flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Attributes;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
     /// <summary>
     /// Apply a high-pass filter with 3dB point frequency.
     /// </summary>
     [Serializable]
	public sealed class highpass : AudioFilterBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
		private const string ConstKey = "highpass";
		private const string ConstDescription = "Apply a high-pass filter with 3dB point frequency";

		/// <summary>
		/// A single shared audio input labelled "default", paired with the single output below.
		/// </summary>
		private static readonly InputPin[] ConstInputs =
			new[]
				{
					new InputPin(MediaType.Audio, false, "default"),
				};

		private static readonly OutputPin[] ConstOutputs =
			new []
				{
					new OutputPin(MediaType.Audio, false, "default"),
				};

		/// <summary>
		/// Declares slice threading and timeline support but no commands, which is different from
		/// hdcd.
		/// </summary>
		private const bool ConstSliceThreading = true;
		private const bool ConstTimeline = true;
		private const bool ConstCommands = false;

		/// <summary>
		/// All instances share the static definitions table passed here.
		/// </summary>
		public highpass() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
		{
		}

		/// <summary>
		/// The alias letters f, t, w, p, m, c, n, a, r and b are the second entries of
		/// AlternativeNames, and they are the keys the …Short properties use. The channels option
		/// has no DefaultValue, which matches the null default on its properties.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } =
			new OptionDefCollection
				{
					new DoubleOptionDef { Key = "frequency", DefaultValue = 3000, Min = 0, Max = 999999, AlternativeNames = new[] { "frequency", "f"} , Description = "Set frequency", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new IntOptionDef { Key = "width_type", DefaultValue = 3, Min = 1, Max = 5, AlternativeNames = new[] { "width_type", "t"}, Constants = new[] { new OptionDefinitions.Constant<long> { Name = "h", Desc = "Hz", Value = 1 }, new OptionDefinitions.Constant<long> { Name = "q", Desc = "Q-Factor", Value = 3 }, new OptionDefinitions.Constant<long> { Name = "o", Desc = "Octave", Value = 2 }, new OptionDefinitions.Constant<long> { Name = "s", Desc = "Slope", Value = 4 }, new OptionDefinitions.Constant<long> { Name = "k", Desc = "KHz", Value = 5 } } , Description = "Set filter-width type", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new DoubleOptionDef { Key = "width", DefaultValue = 0.707, Min = 0.1, Max = 999, AlternativeNames = new[] { "width", "w"} , Description = "Set width", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new IntOptionDef { Key = "poles", DefaultValue = 2, Min = 1, Max = 2, AlternativeNames = new[] { "poles", "p"} , Description = "Set number of poles", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new DoubleOptionDef { Key = "mix", DefaultValue = 1, Min = 0, Max = 1, AlternativeNames = new[] { "mix", "m"} , Description = "Set mix", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new StringOptionDef { Key = "channels", AlternativeNames = new[] { "channels", "c"} , Description = "Set channels to filter", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new BoolOptionDef { Key = "normalize", DefaultValue = false, AlternativeNames = new[] { "normalize", "n"} , Description = "Normalize coefficients", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new IntOptionDef { Key = "transform", DefaultValue = 0, Min = 0, Max = 6, AlternativeNames = new[] { "transform", "a"}, Constants = new[] { new OptionDefinitions.Constant<long> { Name = "di", Desc = "Direct form I", Value = 0 }, new OptionDefinitions.Constant<long> { Name = "dii", Desc = "Direct form II", Value = 1 }, new OptionDefinitions.Constant<long> { Name = "tdi", Desc = "Transposed direct form I", Value = 2 }, new OptionDefinitions.Constant<long> { Name = "tdii", Desc = "Transposed direct form II", Value = 3 }, new OptionDefinitions.Constant<long> { Name = "latt", Desc = "Lattice-ladder form", Value = 4 }, new OptionDefinitions.Constant<long> { Name = "svf", Desc = "State variable filter form", Value = 5 }, new OptionDefinitions.Constant<long> { Name = "zdf", Desc = "Zero-delay filter form", Value = 6 } } , Description = "Set transform type", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new IntOptionDef { Key = "precision", DefaultValue = -1, Min = -1, Max = 3, AlternativeNames = new[] { "precision", "r"}, Constants = new[] { new OptionDefinitions.Constant<long> { Name = "auto", Desc = "Automatic", Value = -1 }, new OptionDefinitions.Constant<long> { Name = "s16", Desc = "Signed 16-bit", Value = 0 }, new OptionDefinitions.Constant<long> { Name = "s32", Desc = "Signed 32-bit", Value = 1 }, new OptionDefinitions.Constant<long> { Name = "f32", Desc = "Floating-point single", Value = 2 }, new OptionDefinitions.Constant<long> { Name = "f64", Desc = "Floating-point double", Value = 3 } } , Description = "Set filtering precision", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new IntOptionDef { Key = "blocksize", DefaultValue = 0, Min = 0, Max = 32768, AlternativeNames = new[] { "blocksize", "b"} , Description = "Set the block size", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
				};

		/// <summary>
		/// Stored as a double, with a range of 0 to 999999 and a default of 3000.
		/// </summary>
		[Description("Set frequency")]
		[DefaultValue(3000)]
		public double? frequency
		{
			get => Options.Double["frequency"];
			set => Options.Double["frequency"] = value;
		}
	
		/// <summary>
		/// Uses the key "f" rather than "frequency", so it goes through the Options store under the
		/// alias. Whether the two keys share a value depends on how Options resolves alternative
		/// names.
		/// </summary>
		[Description("Set frequency")]
		[DefaultValue(3000)]
		public double? FrequencyShort
		{
			get => Options.Double["f"];
			set => Options.Double["f"] = value;
		}
	
		/// <summary>
		/// The default of 3 casts to QFactor, not to the third declared member, because the enum's
		/// values follow the constant table rather than the order of declaration.
		/// </summary>
		[Description("Set filter-width type")]
		[DefaultValue(3)]
		public width_typeEnum? width_type
		{
			get
			{
				var value = Options.Int["width_type"];
				// A stored value outside 1 to 5 is not rejected by the cast and comes back as an
				// unnamed enum value.
				return value == null ? (width_typeEnum?) null : (width_typeEnum) value.GetValueOrDefault();
			}
			set => Options.Int["width_type"] = value == null ? (int?) null : (int) value.Value;
		}
	
		/// <summary>
		/// Same conversion as width_type, but it stores under "t" and uses tEnum, which has the
		/// same member values as width_typeEnum.
		/// </summary>
		[Description("Set filter-width type")]
		[DefaultValue(3)]
		public tEnum? WidthTypeShort
		{
			get
			{
				var value = Options.Int["t"];
				return value == null ? (tEnum?) null : (tEnum) value.GetValueOrDefault();
			}
			set => Options.Int["t"] = value == null ? (int?) null : (int) value.Value;
		}
	
		/// <summary>
		/// The default of 0.707 is read according to width_type, whose default is QFactor. The
		/// range is 0.1 to 999.
		/// </summary>
		[Description("Set width")]
		[DefaultValue(0.707)]
		public double? width
		{
			get => Options.Double["width"];
			set => Options.Double["width"] = value;
		}
	
		/// <summary>
		/// Alias of width under the key "w".
		/// </summary>
		[Description("Set width")]
		[DefaultValue(0.707)]
		public double? WidthShort
		{
			get => Options.Double["w"];
			set => Options.Double["w"] = value;
		}
	
		/// <summary>
		/// The range is 1 to 2, and the default is 2.
		/// </summary>
		[Description("Set number of poles")]
		[DefaultValue(2)]
		public int? poles
		{
			get => Options.Int["poles"];
			set => Options.Int["poles"] = value;
		}
	
		[Description("Set number of poles")]
		[DefaultValue(2)]
		public int? PolesShort
		{
			get => Options.Int["p"];
			set => Options.Int["p"] = value;
		}
	
		/// <summary>
		/// The range is 0 to 1, with a default of 1.
		/// </summary>
		[Description("Set mix")]
		[DefaultValue(1)]
		public double? mix
		{
			get => Options.Double["mix"];
			set => Options.Double["mix"] = value;
		}
	
		[Description("Set mix")]
		[DefaultValue(1)]
		public double? MixShort
		{
			get => Options.Double["m"];
			set => Options.Double["m"] = value;
		}
	
		/// <summary>
		/// A plain string with no default, so the getter returns null unless a value was set.
		/// </summary>
		[Description("Set channels to filter")]
		[DefaultValue(null)]
		public string channels
		{
			get => Options.String["channels"];
			set => Options.String["channels"] = value;
		}
	
		/// <summary>
		/// Alias of channels under the key "c".
		/// </summary>
		[Description("Set channels to filter")]
		[DefaultValue(null)]
		public string ChannelsShort
		{
			get => Options.String["c"];
			set => Options.String["c"] = value;
		}
	
		/// <summary>
		/// Stored as a nullable bool, and the default is false.
		/// </summary>
		[Description("Normalize coefficients")]
		[DefaultValue(false)]
		public bool? normalize
		{
			get => Options.Bool["normalize"];
			set => Options.Bool["normalize"] = value;
		}
	
		[Description("Normalize coefficients")]
		[DefaultValue(false)]
		public bool? NormalizeShort
		{
			get => Options.Bool["n"];
			set => Options.Bool["n"] = value;
		}
	
		/// <summary>
		/// The default of 0 maps to DirectFormI. Setting null stores null rather than 0.
		/// </summary>
		[Description("Set transform type")]
		[DefaultValue(0)]
		public transformEnum? transform
		{
			get
			{
				var value = Options.Int["transform"];
				return value == null ? (transformEnum?) null : (transformEnum) value.GetValueOrDefault();
			}
			set => Options.Int["transform"] = value == null ? (int?) null : (int) value.Value;
		}
	
		/// <summary>
		/// Stores under "a" and uses aEnum, whose members repeat transformEnum value for value.
		/// </summary>
		[Description("Set transform type")]
		[DefaultValue(0)]
		public aEnum? FilterFormShort
		{
			get
			{
				var value = Options.Int["a"];
				return value == null ? (aEnum?) null : (aEnum) value.GetValueOrDefault();
			}
			set => Options.Int["a"] = value == null ? (int?) null : (int) value.Value;
		}
	
		/// <summary>
		/// The default of -1 maps to auto. This is the only option here whose enum includes a
		/// negative value.
		/// </summary>
		[Description("Set filtering precision")]
		[DefaultValue(-1)]
		public precisionEnum? precision
		{
			get
			{
				var value = Options.Int["precision"];
				return value == null ? (precisionEnum?) null : (precisionEnum) value.GetValueOrDefault();
			}
			set => Options.Int["precision"] = value == null ? (int?) null : (int) value.Value;
		}
	
		/// <summary>
		/// Alias of precision under "r", using rEnum with the same values as precisionEnum.
		/// </summary>
		[Description("Set filtering precision")]
		[DefaultValue(-1)]
		public rEnum? PrecisionShort
		{
			get
			{
				var value = Options.Int["r"];
				return value == null ? (rEnum?) null : (rEnum) value.GetValueOrDefault();
			}
			set => Options.Int["r"] = value == null ? (int?) null : (int) value.Value;
		}
	
		/// <summary>
		/// The range is 0 to 32768, and the default is 0.
		/// </summary>
		[Description("Set the block size")]
		[DefaultValue(0)]
		public int? blocksize
		{
			get => Options.Int["blocksize"];
			set => Options.Int["blocksize"] = value;
		}
	
		/// <summary>
		/// Alias of blocksize under the key "b".
		/// </summary>
		[Description("Set the block size")]
		[DefaultValue(0)]
		public int? BlockSizeShort
		{
			get => Options.Int["b"];
			set => Options.Int["b"] = value;
		}

		/// <summary>
		/// Octave=2 is declared after QFactor=3, so do not rely on declaration order; the stored
		/// number is the explicit value.
		/// </summary>
		public enum width_typeEnum
		{
			[Description("Hz")]
			Hz = 1,
			[Description("Q-Factor")]
			QFactor = 3,
			[Description("Octave")]
			Octave = 2,
			[Description("Slope")]
			Slope = 4,
			[Description("KHz")]
			KiloHz = 5,
		}
		/// <summary>
		/// A copy of width_typeEnum used only by the "t" alias property. Changing one enum without
		/// the other would make the two properties map the same number to different names.
		/// </summary>
		public enum tEnum
		{
			[Description("Hz")]
			Hz = 1,
			[Description("Q-Factor")]
			QFactor = 3,
			[Description("Octave")]
			Octave = 2,
			[Description("Slope")]
			Slope = 4,
			[Description("KHz")]
			KiloHz = 5,
		}
		/// <summary>
		/// The seven values 0 to 6 cover the whole 0 to 6 range of the transform definition, so
		/// every in-range number has a name.
		/// </summary>
		public enum transformEnum
		{
			[Description("Direct form I")]
			DirectFormI = 0,
			[Description("Direct form II")]
			DirectFormII = 1,
			[Description("Transposed direct form I")]
			TransposedDirectFormI = 2,
			[Description("Transposed direct form II")]
			TransposedDirectFormII = 3,
			[Description("Lattice-ladder form")]
			latt = 4,
			[Description("State variable filter form")]
			StateVariable = 5,
			[Description("Zero-delay filter form")]
			ZeroDelay = 6,
		}
		/// <summary>
		/// A copy of transformEnum for the "a" alias property. Keep its values in step with
		/// transformEnum.
		/// </summary>
		public enum aEnum
		{
			[Description("Direct form I")]
			DirectFormI = 0,
			[Description("Direct form II")]
			DirectFormII = 1,
			[Description("Transposed direct form I")]
			TransposedDirectFormI = 2,
			[Description("Transposed direct form II")]
			TransposedDirectFormII = 3,
			[Description("Lattice-ladder form")]
			latt = 4,
			[Description("State variable filter form")]
			StateVariable = 5,
			[Description("Zero-delay filter form")]
			ZeroDelay = 6,
		}
		/// <summary>
		/// The values run from -1 to 3, matching the precision definition's range member for
		/// member.
		/// </summary>
		public enum precisionEnum
		{
			[Description("Automatic")]
			auto = -1,
			[Description("Signed 16-bit")]
			Signed16 = 0,
			[Description("Signed 32-bit")]
			Signed32 = 1,
			[Description("Floating-point single")]
			Float32 = 2,
			[Description("Floating-point double")]
			Float64 = 3,
		}
		/// <summary>
		/// A copy of precisionEnum for the "r" alias property. Both enums must keep the same
		/// numbers so that either key reads back the same name.
		/// </summary>
		public enum rEnum
		{
			[Description("Automatic")]
			auto = -1,
			[Description("Signed 16-bit")]
			Signed16 = 0,
			[Description("Signed 32-bit")]
			Signed32 = 1,
			[Description("Floating-point single")]
			Float32 = 2,
			[Description("Floating-point double")]
			Float64 = 3,
		}
	}
}

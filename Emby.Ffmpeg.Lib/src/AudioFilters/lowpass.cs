/*
 * Describes the ffmpeg "lowpass" audio filter as a typed option object. The constructor passes
 * fixed metadata to AudioFilterBase: one audio input, one audio output, slice threading and
 * timeline enabled, and commands disabled. Each property reads and writes one named entry in the
 * base's typed Options collections. Long names and their short aliases, such as frequency and f,
 * use separate keys, so setting one does not change the other. Enum properties are stored as
 * nullable ints.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Lib.Defaults;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
	[Serializable]
	public sealed class lowpass : AudioFilterBase
	{
		/// <summary>
		/// Octave is declared after Q-Factor but numbered 2, so the explicit integers, not the
		/// declaration order, are what width_type stores and reads back.
		/// </summary>
		public enum width_typeEnum
		{
			[Description("Hz")]
			h=1,
			[Description("Q-Factor")]
			q=3,
			[Description("Octave")]
			o=2,
			[Description("Slope")]
			s=4,
			[Description("KHz")]
			k=5
		}
		/// <summary>
		/// Matches width_typeEnum value for value under readable names, but the t property stores
		/// it under its own "t" key.
		/// </summary>
		public enum tEnum
		{
			[Description("Hz")]
			Hertz=1,
			[Description("Q-Factor")]
			QFactor=3,
			[Description("Octave")]
			Octave=2,
			[Description("Slope")]
			Slope=4,
			[Description("KHz")]
			KiloHertz=5
		}
		/// <summary>
		/// The explicit numbers 0 to 6 are the ints written to Options.Int, so the default of 0 on
		/// transform reads back as di.
		/// </summary>
		public enum transformEnum
		{
			[Description("Direct form I")]
			di=0,
			[Description("Direct form II")]
			dii=1,
			[Description("Transposed direct form I")]
			tdi=2,
			[Description("Transposed direct form II")]
			tdii=3,
			[Description("Lattice-ladder form")]
			latt=4,
			[Description("State variable filter form")]
			svf=5,
			[Description("Zero-delay filter form")]
			zdf=6
		}
		/// <summary>
		/// Uses the same numbers as transformEnum, so both enums map to the same stored int for the
		/// same form.
		/// </summary>
		public enum aEnum
		{
			[Description("Direct form I")]
			DirectFormI=0,
			[Description("Direct form II")]
			DirectFormII=1,
			[Description("Transposed direct form I")]
			TransposedDirectFormI=2,
			[Description("Transposed direct form II")]
			TransposedDirectFormII=3,
			[Description("Lattice-ladder form")]
			latt=4,
			[Description("State variable filter form")]
			StateVariableFilterForm=5,
			[Description("Zero-delay filter form")]
			ZeroDelayFilterForm=6
		}
		/// <summary>
		/// auto is the stored value -1, which is distinct from null: the property holds -1 when
		/// auto is chosen and null when no value is set.
		/// </summary>
		public enum precisionEnum
		{
			[Description("Automatic")]
			auto=-1,
			[Description("Signed 16-bit")]
			s16=0,
			[Description("Signed 32-bit")]
			s32=1,
			[Description("Floating-point single")]
			f32=2,
			[Description("Floating-point double")]
			f64=3
		}
		/// <summary>
		/// Mirrors precisionEnum value for value, including -1 for Automatic.
		/// </summary>
		public enum rEnum
		{
			[Description("Automatic")]
			auto=-1,
			[Description("Signed 16-bit")]
			Signed16Bit=0,
			[Description("Signed 32-bit")]
			Signed32Bit=1,
			[Description("Floating-point single")]
			FloatSingle=2,
			[Description("Floating-point double")]
			FloatDouble=3
		}

		private const AvOptionFlags ConstFlags1 = AvOptionFlags.AvOptFlagAudioParam|AvOptionFlags.AvOptFlagFilteringParam;
		private const string ConstKey = "lowpass";
		private const string ConstDescription = "Apply a low-pass filter with 3dB point frequency";
		/// <summary>
		/// Exactly one audio input and one audio output, so the filter takes one audio stream and
		/// produces one.
		/// </summary>
		private static readonly InputPin[] ConstInputs = {new(type:EMediaTypes.EMedia_Audio,flags:AvIOContextFlags.AvioFlagNone)};
		private static readonly OutputPin[] ConstOutputs = {new(type:EMediaTypes.EMedia_Audio,flags:AvIOContextFlags.AvioFlagNone)};
		private const bool ConstSliceThreading = true;
		private const bool ConstTimeline = true;
		private const bool ConstCommands = false;

		/// <summary>
		/// All metadata comes from the constants above, so every instance describes the filter the
		/// same way; only the Options values differ between instances.
		/// </summary>
		public lowpass() : base(
			key:ConstKey, 
			description:ConstDescription, 
			inputs:ConstInputs,
			outputs: ConstOutputs,
			sliceThreading: ConstSliceThreading,
			timeline: ConstTimeline,
			commands: ConstCommands,
			optionDefs:OptionDefinitions)
		{
		}

		public static OptionDefCollection OptionDefinitions { get; }

		/// <summary>
		/// The DefaultValue attribute is metadata only; the getter returns whatever Options.Double
		/// holds for the key.
		/// </summary>
		[DefaultValue(500)]
		[Description("Set frequency")]
		public double? frequency 
		{ 
			get => Options.Double["frequency"];
			set => Options.Double["frequency"]=value;
		}
		[DefaultValue(500)]
		[Description("Set frequency")]
		public double? f 
		{ 
			get => Options.Double["f"];
			set => Options.Double["f"]=value;
		}
		[DefaultValue(3)]
		[Description("Set filter-width type")]
		public width_typeEnum? width_type 
		{ 
			// The C# casts do no range check: storing 7 reads back as an undefined width_typeEnum
			// rather than throwing, and width_type = o stores 2.
			get => (width_typeEnum?)Options.Int["width_type"];
			set => Options.Int["width_type"]=(int?)value;
		}
		[DefaultValue(3)]
		[Description("Set filter-width type")]
		public tEnum? t 
		{ 
			get => (tEnum?)Options.Int["t"];
			set => Options.Int["t"]=(int?)value;
		}
		/// <summary>
		/// With the default width_type of 3 (Q-Factor), this 0.707 is read as a Q value rather than
		/// a bandwidth in Hz.
		/// </summary>
		[DefaultValue(0.707)]
		[Description("Set width")]
		public double? width 
		{ 
			get => Options.Double["width"];
			set => Options.Double["width"]=value;
		}
		[DefaultValue(0.707)]
		[Description("Set width")]
		public double? w 
		{ 
			get => Options.Double["w"];
			set => Options.Double["w"]=value;
		}
		[DefaultValue(2)]
		[Description("Set number of poles")]
		public int? poles 
		{ 
			get => Options.Int["poles"];
			set => Options.Int["poles"]=value;
		}
		[DefaultValue(2)]
		[Description("Set number of poles")]
		public int? p 
		{ 
			get => Options.Int["p"];
			set => Options.Int["p"]=value;
		}
		[DefaultValue(1)]
		[Description("Set mix")]
		public double? mix 
		{ 
			get => Options.Double["mix"];
			set => Options.Double["mix"]=value;
		}
		[DefaultValue(1)]
		[Description("Set mix")]
		public double? m 
		{ 
			get => Options.Double["m"];
			set => Options.Double["m"]=value;
		}
		/// <summary>
		/// A plain string, not a nullable type, so null here is both the default and the unset
		/// state.
		/// </summary>
		[DefaultValue(null)]
		[Description("Set channels to filter")]
		public string channels 
		{ 
			get => Options.String["channels"];
			set => Options.String["channels"]=value;
		}
		[DefaultValue(null)]
		[Description("Set channels to filter")]
		public string c 
		{ 
			get => Options.String["c"];
			set => Options.String["c"]=value;
		}
		[DefaultValue(false)]
		[Description("Normalize coefficients")]
		public bool? normalize 
		{ 
			// Nullable bool, so false (do not normalize) and null (not set) are different stored
			// states.
			get => Options.Bool["normalize"];
			set => Options.Bool["normalize"]=value;
		}
		[DefaultValue(false)]
		[Description("Normalize coefficients")]
		public bool? n 
		{ 
			get => Options.Bool["n"];
			set => Options.Bool["n"]=value;
		}
		[DefaultValue(0)]
		[Description("Set transform type")]
		public transformEnum? transform 
		{ 
			get => (transformEnum?)Options.Int["transform"];
			set => Options.Int["transform"]=(int?)value;
		}
		[DefaultValue(0)]
		[Description("Set transform type")]
		public aEnum? a 
		{ 
			get => (aEnum?)Options.Int["a"];
			set => Options.Int["a"]=(int?)value;
		}
		/// <summary>
		/// The default of -1 corresponds to precisionEnum.auto.
		/// </summary>
		[DefaultValue(-1)]
		[Description("Set filtering precision")]
		public precisionEnum? precision 
		{ 
			get => (precisionEnum?)Options.Int["precision"];
			set => Options.Int["precision"]=(int?)value;
		}
		[DefaultValue(-1)]
		[Description("Set filtering precision")]
		public rEnum? r 
		{ 
			get => (rEnum?)Options.Int["r"];
			set => Options.Int["r"]=(int?)value;
		}
		[DefaultValue(0)]
		[Description("Set the block size")]
		public int? blocksize 
		{ 
			// The default is 0; the value is passed through as an int with no check here.
			get => Options.Int["blocksize"];
			set => Options.Int["blocksize"]=value;
		}
		[DefaultValue(0)]
		[Description("Set the block size")]
		public int? b 
		{ 
			get => Options.Int["b"];
			set => Options.Int["b"]=value;
		}
	}
}

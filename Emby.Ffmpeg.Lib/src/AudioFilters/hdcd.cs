/*
 * Describes the HDCD decoding audio filter as a typed object. Its identity strings, one audio
 * input pin, one audio output pin, three capability flags and a static table of six option
 * definitions all go to the AudioFilterBase constructor. Each public property reads or writes one
 * entry of the inherited Options store by its key. For the two options that have named constants,
 * the property converts between the stored int and a nested enum. Every definition carries the
 * Runtime flag along with the audio and filtering flags.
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
     /// Apply High Definition Compatible Digital (HDCD) decoding.
     /// </summary>
     [Serializable]
	public sealed class hdcd : AudioFilterBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
		private const string ConstKey = "hdcd";
		private const string ConstDescription = "Apply High Definition Compatible Digital (HDCD) decoding";

		/// <summary>
		/// One unnamed-media audio input labelled "default". It is static, so every instance shares
		/// this array.
		/// </summary>
		private static readonly InputPin[] ConstInputs =
			new[]
				{
					new InputPin(MediaType.Audio, false, "default"),
				};

		/// <summary>
		/// The single audio output mirrors the input, so the filter passes one audio stream
		/// through.
		/// </summary>
		private static readonly OutputPin[] ConstOutputs =
			new []
				{
					new OutputPin(MediaType.Audio, false, "default"),
				};

		/// <summary>
		/// Unlike highpass, this filter declares no slice threading and no timeline support, and
		/// neither filter declares command support.
		/// </summary>
		private const bool ConstSliceThreading = false;
		private const bool ConstTimeline = false;
		private const bool ConstCommands = false;

		/// <summary>
		/// Passes only constants and the shared static table, so every instance starts from the
		/// same definitions.
		/// </summary>
		public hdcd() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
		{
		}

		/// <summary>
		/// Each definition lists its own key as its only alternative name, so there are no short
		/// aliases. The defaults here match the DefaultValue attributes on the properties below,
		/// for example 2000 for cdt_ms within the 500 to 3000 range.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } =
			new OptionDefCollection
				{
					new BoolOptionDef { Key = "disable_autoconvert", DefaultValue = true, AlternativeNames = new[] { "disable_autoconvert"} , Description = "Disable any format conversion or resampling in the filter graph.", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new BoolOptionDef { Key = "process_stereo", DefaultValue = true, AlternativeNames = new[] { "process_stereo"} , Description = "Process stereo channels together. Only apply target_gain when both channels match.", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new IntOptionDef { Key = "cdt_ms", DefaultValue = 2000, Min = 500, Max = 3000, AlternativeNames = new[] { "cdt_ms"} , Description = "Code detect timer period in ms.", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new BoolOptionDef { Key = "force_pe", DefaultValue = false, AlternativeNames = new[] { "force_pe"} , Description = "Always extend peaks above -3dBFS even when PE is not signaled.", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new IntOptionDef { Key = "analyze_mode", DefaultValue = 0, Min = 0, Max = 4, AlternativeNames = new[] { "analyze_mode"}, Constants = new[] { new OptionDefinitions.Constant<long> { Name = "off", Desc = "Disabled", Value = 0 }, new OptionDefinitions.Constant<long> { Name = "lle", Desc = "Gain adjustment level at each sample", Value = 1 }, new OptionDefinitions.Constant<long> { Name = "pe", Desc = "Samples where peak extend occurs", Value = 2 }, new OptionDefinitions.Constant<long> { Name = "cdt", Desc = "Samples where the code detect timer is active", Value = 3 }, new OptionDefinitions.Constant<long> { Name = "tgm", Desc = "Samples where the target gain does not match between channels", Value = 4 } } , Description = "Replace audio with solid tone and signal some processing aspect in the amplitude.", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
					new IntOptionDef { Key = "bits_per_sample", DefaultValue = 16, Min = 16, Max = 24, AlternativeNames = new[] { "bits_per_sample"}, Constants = new[] { new OptionDefinitions.Constant<long> { Name = "16", Desc = "16-bit (in s32 or s16)", Value = 16 }, new OptionDefinitions.Constant<long> { Name = "20", Desc = "20-bit (in s32)", Value = 20 }, new OptionDefinitions.Constant<long> { Name = "24", Desc = "24-bit (in s32)", Value = 24 } } , Description = "Valid bits per sample (location of the true LSB).", Flags = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime },
				};

		/// <summary>
		/// Each property is a thin pass-through to the Options store; the nullable type lets the
		/// getter return null when the store holds null for the key.
		/// </summary>
		[Description("Disable any format conversion or resampling in the filter graph.")]
		[DefaultValue(true)]
		public bool? disable_autoconvert
		{
			get => Options.Bool["disable_autoconvert"];
			set => Options.Bool["disable_autoconvert"] = value;
		}
	
		[Description("Process stereo channels together. Only apply target_gain when both channels match.")]
		[DefaultValue(true)]
		public bool? process_stereo
		{
			get => Options.Bool["process_stereo"];
			set => Options.Bool["process_stereo"] = value;
		}
	
		[Description("Code detect timer period in ms.")]
		[DefaultValue(2000)]
		public int? cdt_ms
		{
			get => Options.Int["cdt_ms"];
			set => Options.Int["cdt_ms"] = value;
		}
	
		[Description("Always extend peaks above -3dBFS even when PE is not signaled.")]
		[DefaultValue(false)]
		public bool? force_pe
		{
			get => Options.Bool["force_pe"];
			set => Options.Bool["force_pe"] = value;
		}
	
		[Description("Replace audio with solid tone and signal some processing aspect in the amplitude.")]
		[DefaultValue(0)]
		public analyze_modeEnum? analyze_mode
		{
			get
			{
				// Options keeps this value as an int, so the enum is rebuilt on each read.
				var value = Options.Int["analyze_mode"];
				// Casting an int to an enum does no range check, so a stored 2 becomes PeakExtend,
				// and a number with no named member passes through unchanged.
				return value == null ? (analyze_modeEnum?) null : (analyze_modeEnum) value.GetValueOrDefault();
			}
			// Null clears the stored value rather than writing the default of 0.
			set => Options.Int["analyze_mode"] = value == null ? (int?) null : (int) value.Value;
		}
	
		/// <summary>
		/// The definition allows any int from 16 to 24, but only 16, 20 and 24 have named members,
		/// so for example a stored 18 reads back as an unnamed enum value.
		/// </summary>
		[Description("Valid bits per sample (location of the true LSB).")]
		[DefaultValue(16)]
		public bits_per_sampleEnum? bits_per_sample
		{
			get
			{
				var value = Options.Int["bits_per_sample"];
				return value == null ? (bits_per_sampleEnum?) null : (bits_per_sampleEnum) value.GetValueOrDefault();
			}
			set => Options.Int["bits_per_sample"] = value == null ? (int?) null : (int) value.Value;
		}

		/// <summary>
		/// The member values match the option's constant table (off=0 through tgm=4), and those
		/// numbers are what gets stored.
		/// </summary>
		public enum analyze_modeEnum
		{
			[Description("Disabled")]
			off = 0,
			[Description("Gain adjustment level at each sample")]
			GainLevel = 1,
			[Description("Samples where peak extend occurs")]
			PeakExtend = 2,
			[Description("Samples where the code detect timer is active")]
			CodeDetectTimer = 3,
			[Description("Samples where the target gain does not match between channels")]
			TargetGainMismatch = 4,
		}
		/// <summary>
		/// The enum values equal the bit counts themselves, so casting a stored 24 gives Bits24
		/// directly.
		/// </summary>
		public enum bits_per_sampleEnum
		{
			[Description("16-bit (in s32 or s16)")]
			Bits16 = 16,
			[Description("20-bit (in s32)")]
			Bits20 = 20,
			[Description("24-bit (in s32)")]
			Bits24 = 24,
		}
	}
}

/*
 * Wraps a one-input, one-output video filter tuned by four float thresholds and one integer frame
 * count. The constructor hands the definitions to VideoFilterBase. Each property reads or writes
 * the inherited Options store through Options.Float or Options.Int, keyed by nameof, so the
 * property names must stay equal to the definition names.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Extensions;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{

	[Serializable]
	public sealed class idet : VideoFilterBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam |
			AvOptionFlags.Filtering;

		private const string ConstKey = "idet";
		private const string ConstDescription = "Interlace detect Filter";

		private static readonly InputPin[] ConstInputs = { new VideoInputPin() };
		private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin() };

		private const bool ConstSliceThreading = false;
		private const bool ConstTimeline = false;
		private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection 
        { 
		    new OptionDefFloat("intl_thres", "Set interlacing threshold", 1.04F, true, float.MinValue, float.MaxValue, ConstFlags1),
		    new OptionDefFloat("prog_thres", "Set progressive threshold", 1.5F, true, float.MinValue, float.MaxValue, ConstFlags1),
		    new OptionDefFloat("rep_thres", "Set repeat threshold", 3F, true, float.MinValue, float.MaxValue, ConstFlags1),
		    new OptionDefFloat("half_life", "Half life of cumulative statistics", 0F, true, float.MinValue, float.MaxValue, ConstFlags1),
		    new OptionDefInt("analyze_interlaced_flag", "Set number of frames to use to determine if the interlace flag is accurate", 0, true, int.MinValue, int.MaxValue, ConstFlags1)
        };

		public idet() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, 
			ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
			{
			}

		/// <summary>Set interlacing threshold</summary>
		[Description("Set interlacing threshold"),
		DefaultValue(1.04)]
		public float? intl_thres 
		{ 
			// Passes the stored float? through unchanged, so this getter does not fill in the 1.04
			// default.
			get { return Options.Float[nameof(intl_thres)]; }
			set { Options.Float[nameof(intl_thres)] = value;}
		}

		/// <summary>Set progressive threshold</summary>
		[Description("Set progressive threshold"),
		DefaultValue(1.5)]
		public float? prog_thres 
		{ 
			get { return Options.Float[nameof(prog_thres)]; }
			set { Options.Float[nameof(prog_thres)] = value;}
		}

		/// <summary>Set repeat threshold</summary>
		[Description("Set repeat threshold"),
		DefaultValue(3)]
		public float? rep_thres 
		{ 
			get { return Options.Float[nameof(rep_thres)]; }
			set { Options.Float[nameof(rep_thres)] = value;}
		}

		/// <summary>Half life of cumulative statistics</summary>
		[Description("Half life of cumulative statistics"),
		DefaultValue(0)]
		public float? half_life 
		{ 
			get { return Options.Float[nameof(half_life)]; }
			set { Options.Float[nameof(half_life)] = value;}
		}

		/// <summary>Set number of frames to use to determine if the interlace flag is accurate</summary>
		[Description("Set number of frames to use to determine if the interlace flag is accurate"),
		DefaultValue(0)]
		public int? analyze_interlaced_flag 
		{ 
			// Uses Options.Int to match its OptionDefInt definition, while the other four
			// properties use Options.Float.
			get { return Options.Int[nameof(analyze_interlaced_flag)]; }
			set { Options.Int[nameof(analyze_interlaced_flag)] = value;}
		}

	}
}

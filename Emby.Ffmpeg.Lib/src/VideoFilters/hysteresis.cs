/*
 * Describes a filter with two video inputs, "base" at index 0 and "alt" at index 1, and one video
 * output, configured by two integers. The constructor gives the pins and definitions to
 * VideoFilterBase. planes and threshold then read and write the inherited Options store under
 * their own names.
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
	public sealed class hysteresis : VideoFilterBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam |
			AvOptionFlags.Filtering;

		private const string ConstKey = "hysteresis";
		private const string ConstDescription = "Grow first stream into second stream by connecting components";

		/// <summary>
		/// Each pin pairs a name with an index, base with 0 and alt with 1. The description says
		/// the first stream grows into the second, so base must stay at index 0.
		/// </summary>
		private static readonly InputPin[] ConstInputs = { new VideoInputPin("base", 0), new VideoInputPin("alt", 1) };
		private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin() };

		private const bool ConstSliceThreading = false;
		private const bool ConstTimeline = false;
		private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection 
        { 
		    new OptionDefInt("planes", "Set planes", 15, true, int.MinValue, int.MaxValue, ConstFlags1),
		    new OptionDefInt("threshold", "Set threshold", 0, true, int.MinValue, int.MaxValue, ConstFlags1)
        };

		public hysteresis() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, 
			ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
			{
			}

		/// <summary>Set planes</summary>
		[Description("Set planes"),
		DefaultValue(15)]
		public int? planes 
		{ 
			get { return Options.Int[nameof(planes)]; }
			set { Options.Int[nameof(planes)] = value;}
		}

		/// <summary>Set threshold</summary>
		[Description("Set threshold"),
		DefaultValue(0)]
		public int? threshold 
		{ 
			get { return Options.Int[nameof(threshold)]; }
			set { Options.Int[nameof(threshold)] = value;}
		}

	}
}

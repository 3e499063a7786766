/*
 * Declares a two-input video filter with inputs "main" at index 0 and "reference" at index 1, one
 * video output, slice threading enabled and no options of its own.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
	[Serializable]
	public sealed class identity : VideoFilterBase
	{
		private const string ConstKey = "identity";
		private const string ConstDescription = "Calculate the Identity between two video streams";

		private static readonly InputPin[] ConstInputs = { new VideoInputPin("main", 0), new VideoInputPin("reference", 1) };
		private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin() };

		private const bool ConstSliceThreading = true;
		private const bool ConstTimeline = false;
		private const bool ConstCommands = false;

        /// <summary>
        /// Empty but not null, so the base constructor still receives a collection object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection 
        { 
        };

		public identity() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, 
			ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
			{
			}

	}
}

/*
 * Wraps a one-input, one-output video filter configured by a single integer, device. The
 * constructor registers the definition with VideoFilterBase, and the device property reads and
 * writes that value in the inherited Options store under the key "device".
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{

	[Serializable]
	public sealed class hwupload_cuda : VideoFilterBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam |
			AvOptionFlags.Filtering;

		private const string ConstKey = "hwupload_cuda";
		private const string ConstDescription = "Upload a system memory frame to a CUDA device";

		private static readonly InputPin[] ConstInputs = { new VideoInputPin() };
		private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin() };

		private const bool ConstSliceThreading = false;
		private const bool ConstTimeline = false;
		private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection 
        { 
		    new OptionDefInt("device", "Number of the device to use", 0, ConstFlags1, int.MinValue, int.MaxValue)
        };

		public hwupload_cuda() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, 
			ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
			{
			}

		/// <summary>Number of the device to use</summary>
		[Description("Number of the device to use"),
		DefaultValue(0)]
		public int? device 
		{ 
			get { return Options.Int[nameof(device)]; }
			// Null is stored as null; this setter does not apply the definition's default of 0.
			set { Options.Int[nameof(device)] = value;}
		}

	}
}

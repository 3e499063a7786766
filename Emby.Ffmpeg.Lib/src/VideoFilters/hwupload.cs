/*
 * Wraps a one-input, one-output video filter whose only setting is the string option
 * derive_device. The constructor passes the key, pins, capability flags and that one-entry
 * definition collection to VideoFilterBase. The derive_device property reads and writes the option
 * in the inherited Options store under its own name.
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
	public sealed class hwupload : VideoFilterBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam |
			AvOptionFlags.Filtering;

		private const string ConstKey = "hwupload";
		private const string ConstDescription = "Upload a normal frame to a hardware frame";

		private static readonly InputPin[] ConstInputs = { new VideoInputPin() };
		private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin() };

		private const bool ConstSliceThreading = false;
		private const bool ConstTimeline = false;
		private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection 
        { 
		    new OptionDefString("derive_device", "Derive a new device of this type", null, ConstFlags1)
        };

		public hwupload() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, 
			ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
			{
			}

		/// <summary>Derive a new device of this type</summary>
		[Description("Derive a new device of this type")]
		public string derive_device 
		{ 
			// Returns the stored string as it is; this class does no validation on it.
			get { return Options.String[nameof(derive_device)]; }
			set { Options.String[nameof(derive_device)] = value;}
		}

	}
}

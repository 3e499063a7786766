/*
 * Wraps a one-input, one-output video filter with one integer threshold per plane, four in all,
 * numbered 0 to 3. The constructor registers these definitions, together with the slice-threading
 * and timeline flags, with VideoFilterBase. Each thresholdN property reads or writes the matching
 * key in the inherited Options store.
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
	public sealed class inflate : VideoFilterBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam |
			AvOptionFlags.Filtering;

		private const string ConstKey = "inflate";
		private const string ConstDescription = "Apply inflate effect";

		private static readonly InputPin[] ConstInputs = { new VideoInputPin() };
		private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin() };

		/// <summary>
		/// Slice threading and timeline are both on here, which makes this the only filter in this
		/// document with both set. Keep the three flags in base-constructor order.
		/// </summary>
		private const bool ConstSliceThreading = true;
		private const bool ConstTimeline = true;
		private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection 
        { 
		    new OptionDefInt("threshold0", "Set threshold for 1st plane", 65535, true, 0, 65535, ConstFlags1),
		    new OptionDefInt("threshold1", "Set threshold for 2nd plane", 65535, true, 0, 65535, ConstFlags1),
		    new OptionDefInt("threshold2", "Set threshold for 3rd plane", 65535, true, 0, 65535, ConstFlags1),
		    new OptionDefInt("threshold3", "Set threshold for 4th plane", 65535, true, 0, 65535, ConstFlags1)
        };

		public inflate() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, 
			ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
			{
			}

		/// <summary>Set threshold for 1st plane</summary>
		[Description("Set threshold for 1st plane"),
		DefaultValue(65535)]
		public int? threshold0 
		{ 
			get { return Options.Int[nameof(threshold0)]; }
			// This setter does not check the 0 to 65535 range; the value goes to the store as
			// given, null included.
			set { Options.Int[nameof(threshold0)] = value;}
		}

		/// <summary>Set threshold for 2nd plane</summary>
		[Description("Set threshold for 2nd plane"),
		DefaultValue(65535)]
		public int? threshold1 
		{ 
			get { return Options.Int[nameof(threshold1)]; }
			set { Options.Int[nameof(threshold1)] = value;}
		}

		/// <summary>Set threshold for 3rd plane</summary>
		[Description("Set threshold for 3rd plane"),
		DefaultValue(65535)]
		public int? threshold2 
		{ 
			get { return Options.Int[nameof(threshold2)]; }
			set { Options.Int[nameof(threshold2)] = value;}
		}

		/// <summary>Set threshold for 4th plane</summary>
		[Description("Set threshold for 4th plane"),
		DefaultValue(65535)]
		public int? threshold3 
		{ 
			get { return Options.Int[nameof(threshold3)]; }
			set { Options.Int[nameof(threshold3)] = value;}
		}

	}
}

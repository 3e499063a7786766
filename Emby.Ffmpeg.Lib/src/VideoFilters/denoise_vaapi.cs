/*
 * Describes the denoise_vaapi video filter with a fixed key and description, one video input and
 * one output pin, slice threading, timeline and command support all set to false, and three
 * integer options. The constructor passes the constants and the static OptionDefinitions
 * collection to VideoFilterBase. Each property reads or writes its option by name through the
 * inherited Options store.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
	[System.Serializable]
	public sealed class denoise_vaapi : VideoFilterBase
	{
		const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
		const string ConstKey = "denoise_vaapi";
		const string ConstDescription = @"VAAPI VPP for de-noise";
		static readonly InputPin[] ConstInputs = new InputPin[]
		{
				new VideoInputPin("default", 0, new ColorFormats[] {})
		};
		static readonly OutputPin[] ConstOutputs = new OutputPin[]
		{
				new VideoOutputPin("default", 0, new ColorFormats[] {})
		};
		const bool ConstSliceThreading = false;
		const bool ConstTimeline = false;
		const bool ConstCommands = false;
	
		public denoise_vaapi()
		   : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
		{
		}
	
		/// <summary>
		/// Each entry gives the name, description, default, flags, minimum and maximum. denoise
		/// runs from 0 to 64 with a default of 0, and the DefaultValue attributes below repeat
		/// these defaults, so change both together.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
		{
			new OptionDefInt("denoise", "denoise level", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 64),
			new OptionDefInt("threads", "Allowed number of threads", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, int.MaxValue),
			new OptionDefInt("extra_hw_frames", "Number of extra hardware frames to allocate for the user", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, int.MaxValue)
		};
	
		#region Filter Options
	
		/// <summary>
		/// The key string must stay identical to the definition name "denoise" so that the property
		/// and the definition address the same option.
		/// </summary>
		[Description(@"Denoise level")]
		[DefaultValue(0)]
		public int? denoise
		{ 
			get { return Options.Int["denoise"]; } 
			set { Options.Int["denoise"] = value; }
		}
	
		[Description(@"Allowed number of threads")]
		[DefaultValue(0)]
		public int? threads
		{ 
			get { return Options.Int["threads"]; } 
			set { Options.Int["threads"] = value; }
		}
	
		[Description(@"Number of extra hardware frames to allocate for the user")]
		[DefaultValue(-1)]
		public int? extra_hw_frames
		{ 
			get { return Options.Int["extra_hw_frames"]; } 
			set { Options.Int["extra_hw_frames"] = value; }
		}
	
		#endregion Filter Options
	}
}

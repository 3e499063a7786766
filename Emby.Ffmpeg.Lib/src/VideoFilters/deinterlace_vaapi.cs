/*
 * Describes the deinterlace_vaapi video filter with a fixed key and description, one video input
 * and one video output pin, slice threading, timeline and command support all set to false, and
 * five options. The static OptionDefinitions collection gives each option's name, default, range
 * and named values, and the constructor passes it to VideoFilterBase along with the other
 * constants. The typed properties then read and write the same options by name through the
 * inherited Options store. The mode and rate properties convert the stored integers to and from
 * the nested enums.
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
	public sealed class deinterlace_vaapi : VideoFilterBase
	{
		const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
		const string ConstKey = "deinterlace_vaapi";
		const string ConstDescription = @"Deinterlacing of VAAPI surfaces";
		/// <summary>
		/// Both pin arrays are static, so every instance passes the same arrays to the base
		/// constructor. The name and index 0 identify the single input and the single output.
		/// </summary>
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
	
		/// <summary>
		/// OptionDefinitions is a static property initializer, so it is already built when this
		/// constructor passes it to the base class.
		/// </summary>
		public deinterlace_vaapi()
		   : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
		{
		}
	
		/// <summary>
		/// Each entry gives the name, description, default, flags, minimum and maximum. For the
		/// enum options, the ranges 0–4 and 1–2 equal the lowest and highest listed values, so
		/// adding a named value also means raising the maximum.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
		{
			new OptionDefEnum("mode", "Deinterlacing mode", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 4, null,
				new EnumValueCollection()
				{
					{ 0, "default", "Use the highest-numbered (and therefore possibly most advanced) deinterlacing algorithm", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
					{ 1, "bob", "Use the bob deinterlacing algorithm", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
					{ 2, "weave", "Use the weave deinterlacing algorithm", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
					{ 3, "motion_adaptive", "Use the motion adaptive deinterlacing algorithm", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
					{ 4, "motion_compensated", "Use the motion compensated deinterlacing algorithm", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
				}),
			new OptionDefEnum("rate", "Generate output at frame rate or field rate", 1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 1, 2, null,
				new EnumValueCollection()
				{
					{ 1, "frame", "Output at frame rate (one frame of output for each field-pair)", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
					{ 2, "field", "Output at field rate (one frame of output for each field)", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
				}),
			new OptionDefInt("auto", "Only deinterlace fields, passing frames through unchanged", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 1),
			new OptionDefInt("threads", "Allowed number of threads", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, int.MaxValue),
			new OptionDefInt("extra_hw_frames", "Number of extra hardware frames to allocate for the user", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, int.MaxValue)
		};
	
		/// <summary>
		/// Member values must stay equal to the integers in the mode definition, because the mode
		/// property converts by plain cast.
		/// </summary>
		public enum modeEnum
		{
			[Description(@"Use the highest-numbered (and therefore possibly most advanced) deinterlacing algorithm")]
			@default = 0,
			
			[Description(@"Use the bob deinterlacing algorithm")]
			bob = 1,
			
			[Description(@"Use the weave deinterlacing algorithm")]
			weave = 2,
			
			[Description(@"Use the motion adaptive deinterlacing algorithm")]
			motion_adaptive = 3,
			
			[Description(@"Use the motion compensated deinterlacing algorithm")]
			motion_compensated = 4
		}
	
		/// <summary>
		/// Starts at 1 and has no zero member, matching the rate range 1–2. For input carrying 50
		/// fields per second, frame gives 25 output frames per second and field gives 50.
		/// </summary>
		public enum rateEnum
		{
			[Description(@"Output at frame rate (one frame of output for each field-pair)")]
			frame = 1,
			
			[Description(@"Output at field rate (one frame of output for each field)")]
			field = 2
		}
	
		#region Filter Options
	
		/// <summary>
		/// The cast does not check the value, so an integer outside 0–4 stored under "mode" comes
		/// back as an undefined modeEnum value. Null stays null in both directions.
		/// </summary>
		[Description(@"Deinterlacing mode")]
		[DefaultValue(0)]
		public modeEnum? mode
		{ 
			get { return (modeEnum?)Options.Int["mode"]; } 
			set { Options.Int["mode"] = (int?)value; }
		}
	
		[Description(@"Generate output at frame rate or field rate")]
		[DefaultValue(1)]
		public rateEnum? rate
		{ 
			get { return (rateEnum?)Options.Int["rate"]; } 
			set { Options.Int["rate"] = (int?)value; }
		}
	
		/// <summary>
		/// This is an integer flag limited to 0–1 by its definition, not a bool option.
		/// </summary>
		[Description(@"Only deinterlace fields, passing frames through unchanged")]
		[DefaultValue(0)]
		public int? auto
		{ 
			get { return Options.Int["auto"]; } 
			set { Options.Int["auto"] = value; }
		}
	
		[Description(@"Allowed number of threads")]
		[DefaultValue(0)]
		public int? threads
		{ 
			get { return Options.Int["threads"]; } 
			set { Options.Int["threads"] = value; }
		}
	
		/// <summary>
		/// The default of -1 is also the definition's lower bound and the only negative value in
		/// its range.
		/// </summary>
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

/*
 * Describes the overlay_vaapi video filter, which takes two video inputs and produces one output.
 * The constructor passes the constants, the pin arrays and the static OptionDefinitions to
 * VideoFilterBase. The typed properties then read and write options by name through the inherited
 * Options store, using its Int, Float or Bool view to match each definition's type. eof_action is
 * stored as an integer and cast to and from eof_actionEnum.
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
	public sealed class overlay_vaapi : VideoFilterBase
	{
		const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
		const string ConstKey = "overlay_vaapi";
		const string ConstDescription = @"Overlay one video on top of another";
		/// <summary>
		/// The two inputs are told apart by name and index: main at 0 and overlay at 1. The single
		/// output is default at 0.
		/// </summary>
		static readonly InputPin[] ConstInputs = new InputPin[]
		{
				new VideoInputPin("main", 0, new ColorFormats[] {}),
				new VideoInputPin("overlay", 1, new ColorFormats[] {})
		};
		static readonly OutputPin[] ConstOutputs = new OutputPin[]
		{
				new VideoOutputPin("default", 0, new ColorFormats[] {})
		};
		const bool ConstSliceThreading = false;
		const bool ConstTimeline = false;
		const bool ConstCommands = false;
	
		public overlay_vaapi()
		   : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
		{
		}
	
		/// <summary>
		/// x, y, w and h are integers from 0 upward, and alpha is a float limited to 0–1 with a
		/// default of 0. Each bool entry gives its default both as a value and as text:
		/// false/"False" and true/"True".
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
		{
			new OptionDefInt("x", "Overlay x position", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, int.MaxValue),
			new OptionDefInt("y", "Overlay y position", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, int.MaxValue),
			new OptionDefInt("w", "Overlay width", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, int.MaxValue),
			new OptionDefInt("h", "Overlay height", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, int.MaxValue),
			new OptionDefFloat("alpha", "Overlay global alpha", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 1),
			new OptionDefEnum("eof_action", "Action to take when encountering EOF from secondary input", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 2, null,
				new EnumValueCollection()
				{
					{ 0, "repeat", "Repeat the previous frame.", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
					{ 1, "endall", "End both streams.", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
					{ 2, "pass", "Pass through the main input.", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
				}),
			new OptionDefBool("shortest", "force termination when the shortest input terminates", false, "False", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
			new OptionDefBool("repeatlast", "repeat overlay of the last overlay frame", true, "True", AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
			new OptionDefInt("threads", "Allowed number of threads", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, int.MaxValue),
			new OptionDefInt("extra_hw_frames", "Number of extra hardware frames to allocate for the user", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, int.MaxValue)
		};
	
		/// <summary>
		/// Values must match the integers 0–2 in the eof_action definition, because the property
		/// converts by plain cast. repeat (0) is the default.
		/// </summary>
		public enum eof_actionEnum
		{
			[Description(@"Repeat the previous frame.")]
			repeat = 0,
			
			[Description(@"End both streams.")]
			endall = 1,
			
			[Description(@"Pass through the main input.")]
			pass = 2
		}
	
		#region Filter Options
	
		[Description(@"Overlay x position")]
		[DefaultValue(0)]
		public int? x
		{ 
			get { return Options.Int["x"]; } 
			set { Options.Int["x"] = value; }
		}
	
		[Description(@"Overlay y position")]
		[DefaultValue(0)]
		public int? y
		{ 
			get { return Options.Int["y"]; } 
			set { Options.Int["y"] = value; }
		}
	
		[Description(@"Overlay width")]
		[DefaultValue(0)]
		public int? w
		{ 
			get { return Options.Int["w"]; } 
			set { Options.Int["w"] = value; }
		}
	
		[Description(@"Overlay height")]
		[DefaultValue(0)]
		public int? h
		{ 
			get { return Options.Int["h"]; } 
			set { Options.Int["h"] = value; }
		}
	
		/// <summary>
		/// This option is read through the Float view, unlike the integer options, and its key must
		/// match the OptionDefFloat name.
		/// </summary>
		[Description(@"Overlay global alpha")]
		[DefaultValue(0)]
		public float? alpha
		{ 
			get { return Options.Float["alpha"]; } 
			set { Options.Float["alpha"] = value; }
		}
	
		/// <summary>
		/// The cast does not check the value, so an integer outside 0–2 stored under eof_action is
		/// returned as an undefined enum value. Null passes through unchanged.
		/// </summary>
		[Description(@"Action to take when encountering EOF from secondary input")]
		[DefaultValue(0)]
		public eof_actionEnum? eof_action
		{ 
			get { return (eof_actionEnum?)Options.Int["eof_action"]; } 
			set { Options.Int["eof_action"] = (int?)value; }
		}
	
		/// <summary>
		/// Both bool properties keep DefaultValue in step with their definitions: shortest defaults
		/// to false and repeatlast to true.
		/// </summary>
		[Description(@"Force termination when the shortest input terminates")]
		[DefaultValue(false)]
		public bool? shortest
		{ 
			get { return Options.Bool["shortest"]; } 
			set { Options.Bool["shortest"] = value; }
		}
	
		[Description(@"Repeat overlay of the last overlay frame")]
		[DefaultValue(true)]
		public bool? repeatlast
		{ 
			get { return Options.Bool["repeatlast"]; } 
			set { Options.Bool["repeatlast"] = value; }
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

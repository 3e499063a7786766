/*
 * Wraps a one-input, one-output video filter set by two enum-backed integer options, scan and
 * lowpass. Each enum's numbers equal the constants in the definitions. The properties convert
 * between the enum and the int? held in the inherited Options store under the property's own name.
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
	public sealed class interlace : VideoFilterBase
	{
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam |
			AvOptionFlags.Filtering;

		private const string ConstKey = "interlace";
		private const string ConstDescription = "Convert progressive video into interlaced";

		private static readonly InputPin[] ConstInputs = { new VideoInputPin() };
		private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin() };

		private const bool ConstSliceThreading = false;
		private const bool ConstTimeline = false;
		private const bool ConstCommands = false;

		/// <summary>
		/// The member names differ from the constant strings (TopFieldFirst versus tff,
		/// BottomFieldFirst versus bff), so text produced from the enum will not match the option
		/// constant names.
		/// </summary>
		public enum scanEnum
		{
			[Description("Top field first")]
			TopFieldFirst = 0,
			[Description("Bottom field first")]
			BottomFieldFirst = 1
		}
		
		public enum lowpassEnum
		{
			[Description("Disable vertical low-pass filter")]
			off = 0,
			[Description("Linear vertical low-pass filter")]
			linear = 1,
			[Description("Complex vertical low-pass filter")]
			complex = 2
		}
		
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection 
        { 
		    new OptionDefInt("scan", "Scanning mode", 0, true, 0, 1, ConstFlags1, (int)scanEnum.TopFieldFirst, new OptionDefConstant("tff", (int)scanEnum.TopFieldFirst, descr: "Top field first"), new OptionDefConstant("bff", (int)scanEnum.BottomFieldFirst, descr: "Bottom field first")),
		    new OptionDefInt("lowpass", "Set vertical low-pass filter", 1, true, 0, 2, ConstFlags1, (int)lowpassEnum.linear, new OptionDefConstant("off", (int)lowpassEnum.off, descr: "Disable vertical low-pass filter"), new OptionDefConstant("linear", (int)lowpassEnum.linear, descr: "Linear vertical low-pass filter"), new OptionDefConstant("complex", (int)lowpassEnum.complex, descr: "Complex vertical low-pass filter"))
        };

		public interlace() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, 
			ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
			{
			}

		/// <summary>Scanning mode</summary>
		[Description("Scanning mode"),
		DefaultValue(0)]
		public scanEnum? scan 
		{ 
			// The cast does no range check, so a stored 2 would come back as an undefined scanEnum
			// value rather than failing.
			get { return (scanEnum?)Options.Int[nameof(scan)]; }
			set { Options.Int[nameof(scan)] = (int?)value;}
		}

		/// <summary>Set vertical low-pass filter</summary>
		[Description("Set vertical low-pass filter"),
		DefaultValue(1)]
		public lowpassEnum? lowpass 
		{ 
			// Casting int? to lowpassEnum? keeps null as null; a value outside 0 to 2 comes back
			// as an undefined member.
			get { return (lowpassEnum?)Options.Int[nameof(lowpass)]; }
			set { Options.Int[nameof(lowpass)] = (int?)value;}
		}

	}
}

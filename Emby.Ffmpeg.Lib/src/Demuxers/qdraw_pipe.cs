/*
 * Describes the piped QuickDraw sequence demuxer keyed "qdraw_pipe" and its five decoding options.
 * The static OptionDefinitions list is built once and given to DemuxerBase. Each property stores
 * its value in the Options indexer of its type, under a name from nameof. That name must match the
 * entry name in the list.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	[Serializable]
	public sealed class qdraw_pipe : DemuxerBase
	{
		#region Constructors

		public qdraw_pipe()
			: base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		#endregion
		
		#region Options
		
		[Description("Force frame size in bytes")]
		[DefaultValue(0)]
		public int? frame_size { get => Options.Int[nameof(frame_size)]; set => Options.Int[nameof(frame_size)] = value; }
		[Description("Set the video framerate")]
		[DefaultValue(null)]
		public Rational? framerate { get => Options.VideoRate[nameof(framerate)]; set => Options.VideoRate[nameof(framerate)] = value; }
		[Description("Set video pixel format")]
		public string pixel_format { get => Options.String[nameof(pixel_format)]; set => Options.String[nameof(pixel_format)] = value; }
		[Description("Set video size")]
		public Size? video_size { get => Options.ImageSize[nameof(video_size)]; set => Options.ImageSize[nameof(video_size)] = value; }
		/// <summary>
		/// The property is nullable bool through Options.Bool, and its definition below gives a
		/// default of false.
		/// </summary>
		[Description("Force loop over input file sequence")]
		[DefaultValue(false)]
		public bool? loop { get => Options.Bool[nameof(loop)]; set => Options.Bool[nameof(loop)] = value; }

		#endregion

		#region Fields

		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
		private const string ConstKey = "qdraw_pipe";
		private const string ConstDescription = "piped qdraw sequence";
		private static readonly string[] ConstExtensions = { };
		/// <summary>
		/// All five options carry ConstFlags1 (Decoding). frame_size is bounded from 0 to
		/// int.MaxValue, and the three other non-bool options default to null.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefInt("frame_size", "force frame size in bytes", 0, ConstFlags1, 0, int.MaxValue),
			new OptionDefVideoRate("framerate", "set the video framerate", null, ConstFlags1),
			new OptionDefString("pixel_format", "set video pixel format", null, ConstFlags1),
			new OptionDefImageSize("video_size", "set video size", null, ConstFlags1),
			new OptionDefBool("loop", "force loop over input file sequence", false, "False", ConstFlags1),
		};

		#endregion
	}
}

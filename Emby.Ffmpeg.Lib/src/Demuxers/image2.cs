using System;
using System.Drawing;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// image2 sequence demuxer.
	/// Defined in file: ./libavformat/img2dec.c.
	/// </summary>
	[Serializable]
	public sealed class image2 : DemuxerBase
	{
		/// <summary>
		/// All image2 options share this flag, so they apply while reading an image sequence.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
		private const string ConstKey = "image2";
		private const string ConstDescription = "image2 sequence";
		/// <summary>
		/// No extensions are listed, so this demuxer is not chosen by file name extension through
		/// this list.
		/// </summary>
		private static readonly string[] ConstExtensions = new string[0];

		/// <summary>
		/// Initializes a new instance of the <see cref="image2"/> class.
		/// </summary>
		public image2() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		/// <summary>
		/// Gets the option definitions.
		/// </summary>
		/// <value>The option definitions.</value>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefEnum("pattern_type", "set pattern type", 4, ConstFlags1, 0, int.MaxValue, null, new EnumValueCollection
			{
				{ 0, "glob_sequence", "select glob/sequence pattern type", ConstFlags1 },
				{ 1, "glob", "select glob pattern type", ConstFlags1 },
				{ 2, "sequence", "select sequence pattern type", ConstFlags1 },
				{ 3, "none", "disable pattern matching", ConstFlags1 }
			}),
			new OptionDefInt("start_number", "set first number in the sequence", 0, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefInt("start_number_range", "set range for looking at the first sequence number", 5, ConstFlags1, 1, int.MaxValue),
			new OptionDefEnum("ts_from_file", "set frame timestamp from file's one", (int) image2.ts_from_fileEnum.none, ConstFlags1, 0, 2, null, new EnumValueCollection
			{
				{ 0, "none", "none", ConstFlags1 },
				{ 1, "sec", "second precision", ConstFlags1 },
				{ 2, "ns", "nano second precision", ConstFlags1 }
			}),
			new OptionDefBool("export_path_metadata", "enable metadata containing input path information", false, "False", ConstFlags1),
			new OptionDefVideoRate("framerate", "set the video framerate", null, ConstFlags1),
			new OptionDefString("pixel_format", "set video pixel format", null, ConstFlags1),
			new OptionDefImageSize("video_size", "set video size", null, ConstFlags1),
			new OptionDefBool("loop", "force loop over input file sequence", false, "False", ConstFlags1)
		};

		/// <summary>
		/// Set pattern type
		/// </summary>
		public enum pattern_typeEnum
		{
			/// <summary>
			/// Select glob/sequence pattern type
			/// </summary>
			[Description("Select glob/sequence pattern type")]
			glob_sequence = 0,

			/// <summary>
			/// Select glob pattern type
			/// </summary>
			[Description("Select glob pattern type")]
			glob = 1,

			/// <summary>
			/// Select sequence pattern type
			/// </summary>
			[Description("Select sequence pattern type")]
			sequence = 2,

			/// <summary>
			/// Disable pattern matching
			/// </summary>
			[Description("Disable pattern matching")]
			none = 3
		}

		/// <summary>
		/// Set frame timestamp from file's one
		/// </summary>
		public enum ts_from_fileEnum
		{
			/// <summary>
			/// None
			/// </summary>
			[Description("None")]
			none = 0,

			/// <summary>
			/// Second precision
			/// </summary>
			[Description("Second precision")]
			sec = 1,

			/// <summary>
			/// Nano second precision
			/// </summary>
			[Description("Nano second precision")]
			ns = 2
		}

		/// <summary>
		/// Gets or sets set pattern type.
		/// </summary>
		/// <value>The type of the sequence pattern.</value>
		[Description("Set pattern type")]
		[DefaultValue(4)]
		public image2.pattern_typeEnum? pattern_type
		{
			// The default 4 lies outside the named members 0 to 3, and the range allows any value
			// up to int.MaxValue. The cast keeps the raw number, so the getter can return
			// (pattern_typeEnum)4, which has no name.
			get => (image2.pattern_typeEnum?)Options.Int["pattern_type"];
			set => Options.Int["pattern_type"] = (int?) value;
		}

		/// <summary>
		/// Gets or sets set first number in the sequence.
		/// </summary>
		/// <value>The start sequence number.</value>
		[Description("Set first number in the sequence")]
		[DefaultValue(0)]
		public int? start_number
		{
			// The range includes negative numbers, so a sequence may start below zero.
			get => Options.Int["start_number"];
			set => Options.Int["start_number"] = value;
		}

		/// <summary>
		/// Gets or sets set range for looking at the first sequence number.
		/// </summary>
		/// <value>The sequence start number range.</value>
		[Description("Set range for looking at the first sequence number")]
		[DefaultValue(5)]
		public int? start_number_range
		{
			// The minimum is 1. With start_number 0 and the default 5, the search for the first
			// image covers the numbers 0 through 4.
			get => Options.Int["start_number_range"];
			set => Options.Int["start_number_range"] = value;
		}

		/// <summary>
		/// Gets or sets set frame timestamp from file's one.
		/// </summary>
		/// <value>The timestamp precision.</value>
		[Description("Set frame timestamp from file's one")]
		[DefaultValue(0)]
		public image2.ts_from_fileEnum? ts_from_file
		{
			// The definition range 0 to 2 matches the three enum members, so every accepted stored
			// value casts to a named member.
			get => (image2.ts_from_fileEnum?)Options.Int["ts_from_file"];
			set => Options.Int["ts_from_file"] = (int?) value;
		}

		/// <summary>
		/// Gets or sets enable metadata containing input path information.
		/// </summary>
		/// <value>The export file path metadata.</value>
		[Description("Enable metadata containing input path information")]
		[DefaultValue(false)]
		public bool? export_path_metadata
		{
			get => Options.Bool["export_path_metadata"];
			set => Options.Bool["export_path_metadata"] = value;
		}

		/// <summary>
		/// Gets or sets set the video framerate.
		/// </summary>
		/// <value>The video frame rate.</value>
		[Description("Set the video framerate")]
		[DefaultValue(null)]
		public Rational? framerate
		{
			get => Options.VideoRate["framerate"];
			set => Options.VideoRate["framerate"] = value;
		}

		/// <summary>
		/// Gets or sets set video pixel format.
		/// </summary>
		/// <value>The video pixel format.</value>
		[Description("Set video pixel format")]
		public string pixel_format
		{
			// The format is kept as a plain string rather than an enum, and there is no
			// DefaultValue attribute.
			get => Options.String["pixel_format"];
			set => Options.String["pixel_format"] = value;
		}

		/// <summary>
		/// Gets or sets set video size.
		/// </summary>
		/// <value>The size of the video.</value>
		[Description("Set video size")]
		public Size? video_size
		{
			// There is no DefaultValue attribute here; the definition default is null.
			get => Options.ImageSize["video_size"];
			set => Options.ImageSize["video_size"] = value;
		}

		/// <summary>
		/// Gets or sets force loop over input file sequence.
		/// </summary>
		/// <value><c>true</c> if loop; otherwise, <c>false</c>.</value>
		[Description("Force loop over input file sequence")]
		[DefaultValue(false)]
		public bool? loop
		{
			// The default is false, so looping over the sequence is not forced unless this is set.
			get => Options.Bool["loop"];
			set => Options.Bool["loop"] = value;
		}
	}
}

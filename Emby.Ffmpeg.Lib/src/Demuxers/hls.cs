using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
	/// <summary>
	/// Apple HTTP Live Streaming demuxer.
	/// Defined in file: ./libavformat/hls.c.
	/// </summary>
	[Serializable]
	public sealed class hls : DemuxerBase
	{
		/// <summary>
		/// Every hls option below carries this flag, so all of them apply while reading input.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
		private const string ConstKey = "hls";
		private const string ConstDescription = "Apple HTTP Live Streaming";
		/// <summary>
		/// The list is empty, so no file name extension maps to this demuxer through it.
		/// </summary>
		private static readonly string[] ConstExtensions = new string[0];

		/// <summary>
		/// Initializes a new instance of the <see cref="hls"/> class.
		/// </summary>
		public hls() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
		{
		}

		/// <summary>
		/// Gets the option definitions.
		/// </summary>
		/// <value>The option definitions.</value>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefInt("live_start_index", "segment index to start live streams at (negative values are from the end)", -3, ConstFlags1, int.MinValue, int.MaxValue),
			new OptionDefBool("prefer_x_start", "prefer to use #EXT-X-START if it's in playlist instead of live_start_index", false, 
				"False", 
				ConstFlags1),
			new OptionDefString("allowed_extensions", "List of file extensions that hls is allowed to access", null, ConstFlags1),
			new OptionDefInt("max_reload", "Maximum number of times a insufficient list is attempted to be reloaded", 1000, ConstFlags1, 0, int.MaxValue),
			new OptionDefInt("m3u8_hold_counters", "The maximum number of times to load m3u8 when it refreshes without new segments", 1000, ConstFlags1, 0, int.MaxValue),
			new OptionDefBool("http_persistent", "Use persistent HTTP connections", true, "True", ConstFlags1),
			new OptionDefBool("http_multiple", "Use multiple HTTP connections for fetching segments", null, "auto", ConstFlags1),
			new OptionDefBool("http_seekable", "Use HTTP partial requests, 0 = disable, 1 = enable, -1 = auto", null, "auto", ConstFlags1),
			new OptionDefString("seg_format_options", "Set options for segment demuxer", null, ConstFlags1),
		};

		/// <summary>
		/// Gets or sets segment index to start live streams at (negative values are from the end).
		/// </summary>
		/// <value>The live start index.</value>
		[Description("Segment index to start live streams at (negative values are from the end)")]
		[DefaultValue(-3)]
		public int? live_start_index
		{
			// The key must match the name in OptionDefinitions exactly, or the property reads and
			// writes a different entry. Negative values count from the end: the default -3 starts
			// at the third segment from the end of the playlist.
			get => Options.Int["live_start_index"];
			set => Options.Int["live_start_index"] = value;
		}

		/// <summary>
		/// Gets or sets prefer to use #EXT-X-START if it's in playlist instead of live_start_index.
		/// </summary>
		/// <value><c>true</c> if prefer x start; otherwise, <c>false</c>.</value>
		[Description("Prefer to use #EXT-X-START if it's in playlist instead of live_start_index")]
		[DefaultValue(false)]
		public bool? prefer_x_start
		{
			get => Options.Bool["prefer_x_start"];
			set => Options.Bool["prefer_x_start"] = value;
		}

		/// <summary>
		/// Gets or sets list of file extensions that hls is allowed to access.
		/// </summary>
		/// <value>The allowed extensions.</value>
		[Description("List of file extensions that hls is allowed to access")]
		[DefaultValue(null)]
		public string allowed_extensions
		{
			get => Options.String["allowed_extensions"];
			set => Options.String["allowed_extensions"] = value;
		}

		/// <summary>
		/// Gets or sets maximum number of times a insufficient list is attempted to be reloaded.
		/// </summary>
		/// <value>The maximum reloads.</value>
		[Description("Maximum number of times a insufficient list is attempted to be reloaded")]
		[DefaultValue(1000)]
		public int? max_reload
		{
			// Zero is the lowest accepted value and int.MaxValue the highest; the default is 1000
			// reloads.
			get => Options.Int["max_reload"];
			set => Options.Int["max_reload"] = value;
		}

		/// <summary>
		/// Gets or sets the maximum number of times to load m3u8 when it refreshes without new segments.
		/// </summary>
		/// <value>The maximum M3U8 hold counters.</value>
		[Description("The maximum number of times to load m3u8 when it refreshes without new segments")]
		[DefaultValue(1000)]
		public int? m3u8_hold_counters
		{
			get => Options.Int["m3u8_hold_counters"];
			set => Options.Int["m3u8_hold_counters"] = value;
		}

		/// <summary>
		/// Gets or sets use persistent HTTP connections.
		/// </summary>
		/// <value><c>true</c> if HTTP persistent; otherwise, <c>false</c>.</value>
		[Description("Use persistent HTTP connections")]
		[DefaultValue(true)]
		public bool? http_persistent
		{
			get => Options.Bool["http_persistent"];
			set => Options.Bool["http_persistent"] = value;
		}

		/// <summary>
		/// Gets or sets use multiple HTTP connections for fetching segments.
		/// </summary>
		/// <value>The HTTP multiple.</value>
		[Description("Use multiple HTTP connections for fetching segments")]
		[DefaultValue(null)]
		public bool? http_multiple
		{
			// The definition default is null with the text "auto", so null here means an automatic
			// choice, not off.
			get => Options.Bool["http_multiple"];
			set => Options.Bool["http_multiple"] = value;
		}

		/// <summary>
		/// Gets or sets use HTTP partial requests, 0 = disable, 1 = enable, -1 = auto.
		/// </summary>
		/// <value>The HTTP seek.</value>
		[Description("Use HTTP partial requests, 0 = disable, 1 = enable, -1 = auto")]
		[DefaultValue(null)]
		public bool? http_seekable
		{
			// The description's three states map onto bool?: null is auto (-1), false is 0 and
			// true is 1.
			get => Options.Bool["http_seekable"];
			set => Options.Bool["http_seekable"] = value;
		}

		/// <summary>
		/// Gets or sets set options for segment demuxer.
		/// </summary>
		/// <value>The segment format options.</value>
		[Description("Set options for segment demuxer")]
		public string seg_format_options
		{
			// Unlike allowed_extensions, this property has no DefaultValue attribute, although its
			// definition default is also null.
			get => Options.String["seg_format_options"];
			set => Options.String["seg_format_options"] = value;
		}
	}
}

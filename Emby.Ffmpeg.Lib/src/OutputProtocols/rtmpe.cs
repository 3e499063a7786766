/*
 * Describes the option set of the rtmpe output protocol as a sealed subclass of
 * OutputProtocolBase. The constructor hands the base a fixed key, a null description, an empty
 * white list and the static OptionDefinitions collection. That collection lists each option's
 * name, help text, default, encode/decode flags and, for numeric options, its allowed range. Each
 * typed property then reads and writes the inherited Options store under the same name as its
 * definition, so a name changed in one place must be changed in the other.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Protocols;

#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
	[Serializable]
	public sealed class rtmpe
		: OutputProtocolBase
	{
		/// <summary>
		/// Encoding together with Decoding: the same flag pair carried by the definitions that
		/// apply in both directions, such as rtmp_app and rtmp_buffer.
		/// </summary>
		private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding;
		
		/// <summary>
		/// Encoding alone, the flag that rtmp_flush_interval carries in its definition.
		/// </summary>
		private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags2 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding;
		
		/// <summary>
		/// Decoding alone, the flag carried by the receive-side definitions such as rtmp_live and
		/// rtmp_swfhash.
		/// </summary>
		private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags3 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding;
		
		/// <summary>
		/// Protocol key handed to the base constructor; it is the only place this instance's
		/// identity string is set.
		/// </summary>
		private const string ConstKey = "rtmpe";
		
		/// <summary>
		/// The description passed to the base is null rather than a text.
		/// </summary>
		private const string ConstDescription = null;
		
		/// <summary>
		/// One empty array shared by every instance as the default white list.
		/// </summary>
		private static readonly string[] ConstDefaultWhiteList = new string[0];

		/// <summary>
		/// The static OptionDefinitions initializer runs before any instance constructor, so the
		/// collection passed here is already built.
		/// </summary>
		public rtmpe()
			: base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
		{
		}

		/// <summary>
		/// Numeric entries end with a minimum and maximum: rtmp_buffer defaults to 3000 within 0 to
		/// int.MaxValue, while tcp_nodelay allows only 0 or 1. The enum entry for rtmp_live adds a
		/// value table whose numbers must match rtmp_liveEnum.
		/// </summary>
		public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection
{
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("rtmp_app", "Name of application to connect to on the RTMP server", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("rtmp_buffer", "Set buffer time in milliseconds. The default is 3000.", 3000, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding, 0, int.MaxValue),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("rtmp_conn", "Append arbitrary AMF data to the Connect message", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("rtmp_flashver", "Version of the Flash plugin used to run the SWF player.", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("rtmp_flush_interval", "Number of packets flushed in the same request (RTMPT only).", 10, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding, 0, int.MaxValue),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("rtmp_live", "Specify that the media is a live stream.", (int?)(-2), Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding, int.MinValue, int.MaxValue, null, new Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection
{
	{ -2, "any", "both", Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding },
	{ -1, "live", "live stream", Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding },
	{ 0, "recorded", "recorded stream", Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding },
}),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("rtmp_pageurl", "URL of the web page in which the media was embedded. By default no value will be sent.", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("rtmp_playpath", "Stream identifier to play or to publish", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("rtmp_subscribe", "Name of live stream to subscribe to. Defaults to rtmp_playpath.", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefBinary("rtmp_swfhash", "SHA256 hash of the decompressed SWF file (32 bytes).", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("rtmp_swfsize", "Size of the decompressed SWF file, required for SWFVerification.", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding, 0, int.MaxValue),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("rtmp_swfurl", "URL of the SWF player. By default no value will be sent", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("rtmp_swfverify", "URL to player swf file, compute hash/size automatically.", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("rtmp_tcurl", "URL of the target stream. Defaults to proto://host[:port]/app.", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("rtmp_listen", "Listen for incoming rtmp connections", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding, int.MinValue, int.MaxValue),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("listen", "Listen for incoming rtmp connections", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding, int.MinValue, int.MaxValue),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("tcp_nodelay", "Use TCP_NODELAY to disable Nagle's algorithm", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.Encoding | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding, 0, 1),
	new Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("timeout", "Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1", (int?)(-1), Emby.Ffmpeg.Model.Enums.AvOptionFlags.Decoding, int.MinValue, int.MaxValue),
};

		/// <summary>
		/// String options like this one are stored in Options.String under the definition's name,
		/// so get and set share one entry.
		/// </summary>
		[Description("Name of application to connect to on the RTMP server")]
		public string rtmp_app
		{
			get => Options.String["rtmp_app"];
			set => Options.String["rtmp_app"] = value;
		}

		/// <summary>
		/// DefaultValue(3000) repeats the definition's default and has to be kept equal to it by
		/// hand.
		/// </summary>
		[Description("Set buffer time in milliseconds. The default is 3000.")]
		[DefaultValue(3000)]
		public int? rtmp_buffer
		{
			get => Options.Int["rtmp_buffer"];
			set => Options.Int["rtmp_buffer"] = value;
		}

		[Description("Append arbitrary AMF data to the Connect message")]
		public string rtmp_conn
		{
			get => Options.String["rtmp_conn"];
			set => Options.String["rtmp_conn"] = value;
		}

		[Description("Version of the Flash plugin used to run the SWF player.")]
		public string rtmp_flashver
		{
			get => Options.String["rtmp_flashver"];
			set => Options.String["rtmp_flashver"] = value;
		}

		/// <summary>
		/// Its definition carries only the Encoding flag, unlike the shared options above.
		/// </summary>
		[Description("Number of packets flushed in the same request (RTMPT only).")]
		[DefaultValue(10)]
		public int? rtmp_flush_interval
		{
			get => Options.Int["rtmp_flush_interval"];
			set => Options.Int["rtmp_flush_interval"] = value;
		}

		/// <summary>
		/// DefaultValue(-2) corresponds to rtmp_liveEnum.any.
		/// </summary>
		[Description("Specify that the media is a live stream.")]
		[DefaultValue(-2)]
		public rtmpe.rtmp_liveEnum? rtmp_live
		{
			// The stored int is cast to the enum: -1 reads as live and null stays null. A number
			// outside -2 to 0 is still cast, because C# enums accept undefined values.
			get => (rtmpe.rtmp_liveEnum?)Options.Int["rtmp_live"];
			// Setting null stores null; otherwise the enum's number is stored, so recorded is
			// written as 0.
			set => Options.Int["rtmp_live"] = (int?)value;
		}

		[Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
		public string rtmp_pageurl
		{
			get => Options.String["rtmp_pageurl"];
			set => Options.String["rtmp_pageurl"] = value;
		}

		[Description("Stream identifier to play or to publish")]
		public string rtmp_playpath
		{
			get => Options.String["rtmp_playpath"];
			set => Options.String["rtmp_playpath"] = value;
		}

		[Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
		public string rtmp_subscribe
		{
			get => Options.String["rtmp_subscribe"];
			set => Options.String["rtmp_subscribe"] = value;
		}

		/// <summary>
		/// The value is typed as a string yet goes through Options.Binary, matching its
		/// OptionDefBinary definition rather than the String store.
		/// </summary>
		[Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
		public string rtmp_swfhash
		{
			get => Options.Binary["rtmp_swfhash"];
			set => Options.Binary["rtmp_swfhash"] = value;
		}

		/// <summary>
		/// DefaultValue(0) repeats the definition default; the definition limits the value to 0
		/// through int.MaxValue.
		/// </summary>
		[Description("Size of the decompressed SWF file, required for SWFVerification.")]
		[DefaultValue(0)]
		public int? rtmp_swfsize
		{
			get => Options.Int["rtmp_swfsize"];
			set => Options.Int["rtmp_swfsize"] = value;
		}

		[Description("URL of the SWF player. By default no value will be sent")]
		public string rtmp_swfurl
		{
			get => Options.String["rtmp_swfurl"];
			set => Options.String["rtmp_swfurl"] = value;
		}

		[Description("URL to player swf file, compute hash/size automatically.")]
		public string rtmp_swfverify
		{
			get => Options.String["rtmp_swfverify"];
			set => Options.String["rtmp_swfverify"] = value;
		}

		[Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
		public string rtmp_tcurl
		{
			get => Options.String["rtmp_tcurl"];
			set => Options.String["rtmp_tcurl"] = value;
		}

		/// <summary>
		/// rtmp_listen and listen share the same description but are separate keys, so setting one
		/// here does not change the other.
		/// </summary>
		[Description("Listen for incoming rtmp connections")]
		[DefaultValue(0)]
		public int? rtmp_listen
		{
			get => Options.Int["rtmp_listen"];
			set => Options.Int["rtmp_listen"] = value;
		}

		/// <summary>
		/// A distinct Options.Int entry from rtmp_listen, with its own default of 0 and the full
		/// int range.
		/// </summary>
		[Description("Listen for incoming rtmp connections")]
		[DefaultValue(0)]
		public int? listen
		{
			get => Options.Int["listen"];
			set => Options.Int["listen"] = value;
		}

		/// <summary>
		/// The definition limits this to 0 or 1, while the property itself accepts any int.
		/// </summary>
		[Description("Use TCP_NODELAY to disable Nagle's algorithm")]
		[DefaultValue(0)]
		public int? tcp_nodelay
		{
			get => Options.Int["tcp_nodelay"];
			set => Options.Int["tcp_nodelay"] = value;
		}

		/// <summary>
		/// DefaultValue(-1) matches the definition's default; the definition accepts any int,
		/// negatives included.
		/// </summary>
		[Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
		[DefaultValue(-1)]
		public int? timeout
		{
			get => Options.Int["timeout"];
			set => Options.Int["timeout"] = value;
		}

		/// <summary>
		/// The numbers -2, -1 and 0 must match the EnumValueCollection in rtmp_live's definition.
		/// The Description texts here are separate strings from that collection's descriptions, so
		/// editing one does not change the other.
		/// </summary>
		public enum rtmp_liveEnum
		{
			[Description("Both")]
			any = -2,
			[Description("Live stream")]
			live = -1,
			[Description("Recorded stream")]
			recorded = 0,
		}
	}
}

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
	/// <summary>
	///     RTMPTS output protocol
	///     (https://ffmpeg.org/ffmpeg-protocols.html#rtmpts).
	/// </summary>
	[Serializable]
	public sealed class rtmpts : OutputProtocolBase
	{
		/// <summary>
		/// Options with this pair apply both when producing and when reading a stream: rtmp_app,
		/// rtmp_buffer, rtmp_conn, rtmp_flashver, rtmp_playpath, rtmp_swfurl, rtmp_tcurl and
		/// tcp_nodelay.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
		/// <summary>
		/// Only rtmp_flush_interval is marked encoding-only.
		/// </summary>
		private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
		/// <summary>
		/// Decoding-only options: rtmp_live and each of its named values, the SWF settings other
		/// than rtmp_swfurl, rtmp_pageurl, rtmp_subscribe and the listening and timeout settings.
		/// </summary>
		private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;
		/// <summary>
		/// Key handed to the base class; it matches both the class name and the protocol name.
		/// </summary>
		private const string ConstKey = "rtmpts";
		/// <summary>
		/// No description is passed to the base class for this protocol.
		/// </summary>
		private const string ConstDescription = null;
		/// <summary>
		/// One zero-length array shared by every instance.
		/// </summary>
		private static readonly string[] ConstDefaultWhiteList = new string[0];

		/// <summary>
		///     Initializes a new instance of the <see cref="rtmpts" /> class.
		/// </summary>
		public rtmpts()
			: base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
		{
		}

		/// <summary>
		///     Gets the static option definitions.
		/// </summary>
		/// <value>The option definitions.</value>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
			{
				// -rtmp_app                <string>     E..S.
				// Name of application to connect to on the RTMP server
				new OptionDefString("rtmp_app", "Name of application to connect to on the RTMP server", null, ConstFlags1),
				// -rtmp_buffer             <int>        E..S. 0 to 2147483647   (default 3000)
				// Set buffer time in milliseconds. The default is 3000.
				new OptionDefInt("rtmp_buffer", "Set buffer time in milliseconds. The default is 3000.", 3000, ConstFlags1, 0, int.MaxValue),
				// -rtmp_conn               <string>     E..S.
				// Append arbitrary AMF data to the Connect message
				new OptionDefString("rtmp_conn", "Append arbitrary AMF data to the Connect message", null, ConstFlags1),
				// -rtmp_flashver           <string>     E..S.
				// Version of the Flash plugin used to run the SWF player.
				new OptionDefString("rtmp_flashver", "Version of the Flash plugin used to run the SWF player.", null, ConstFlags1),
				// -rtmp_flush_interval     <int>        E..S.
				// Number of packets flushed in the same request (RTMPT only).
				new OptionDefInt("rtmp_flush_interval", "Number of packets flushed in the same request (RTMPT only).", 10, ConstFlags2, 0, int.MaxValue),
				// -rtmp_live               <int>        E..S. any.live.recorded (default any)
				// Specify that the media is a live stream.
				new OptionDefEnum(
					"rtmp_live",
					"Specify that the media is a live stream.",
					(int)rtmp_liveEnum.any,
					ConstFlags3,
					int.MinValue, int.MaxValue, null,
					new EnumValueCollection
						{
							// any               -2 E..S. Both.
							{ (int)rtmp_liveEnum.any, nameof(rtmp_liveEnum.any), "both", ConstFlags3 },
							// live              -1 E..S. Live stream.
							{ (int)rtmp_liveEnum.live, nameof(rtmp_liveEnum.live), "live stream", ConstFlags3 },
							// recorded           0 E..S. Recorded stream.
							{ (int)rtmp_liveEnum.recorded, nameof(rtmp_liveEnum.recorded), "recorded stream", ConstFlags3 }
						}),
				// -rtmp_pageurl            <string>     E..S.
				// URL of the web page in which the media was embedded. By default no value will be sent.
				new OptionDefString("rtmp_pageurl", "URL of the web page in which the media was embedded. By default no value will be sent.", null, ConstFlags3),
				// -rtmp_playpath           <string>     E..S.
				// Stream identifier to play or to publish
				new OptionDefString("rtmp_playpath", "Stream identifier to play or to publish", null, ConstFlags1),
				// -rtmp_subscribe          <string>     E..S.
				// Name of live stream to subscribe to. Defaults to rtmp_playpath.
				new OptionDefString("rtmp_subscribe", "Name of live stream to subscribe to. Defaults to rtmp_playpath.", null, ConstFlags3),
				// -rtmp_swfhash            <binary>     E..S.
				// SHA256 hash of the decompressed SWF file (32 bytes).
				new OptionDefBinary("rtmp_swfhash", "SHA256 hash of the decompressed SWF file (32 bytes).", null, ConstFlags3),
				// -rtmp_swfsize            <int>        E..S. 0 to 2147483647   (default 0)
				// Size of the decompressed SWF file, required for SWFVerification.
				new OptionDefInt("rtmp_swfsize", "Size of the decompressed SWF file, required for SWFVerification.", 0, ConstFlags3, 0, int.MaxValue),
				// -rtmp_swfurl             <string>     E..S.
				// URL of the SWF player. By default no value will be sent
				new OptionDefString("rtmp_swfurl", "URL of the SWF player. By default no value will be sent", null, ConstFlags1),
				// -rtmp_swfverify          <string>     E..S.
				// URL to player swf file, compute hash/size automatically.
				new OptionDefString("rtmp_swfverify", "URL to player swf file, compute hash/size automatically.", null, ConstFlags3),
				// -rtmp_tcurl              <string>     E..S.
				// URL of the target stream. Defaults to proto://host[:port]/app.
				new OptionDefString("rtmp_tcurl", "URL of the target stream. Defaults to proto://host[:port]/app.", null, ConstFlags1),
				// -rtmp_listen             <int>        E..S. -2147483648 to 2147483647 (default 0)
				// Listen for incoming rtmp connections
				new OptionDefInt("rtmp_listen", "Listen for incoming rtmp connections", 0, ConstFlags3, int.MinValue, int.MaxValue),
				// -listen                  <int>        E..S. -2147483648 to 2147483647 (default 0)
				// Listen for incoming rtmp connections
				new OptionDefInt("listen", "Listen for incoming rtmp connections", 0, ConstFlags3, int.MinValue, int.MaxValue),
				// -tcp_nodelay             <boolean>    E..S.  (default 0)
				// Use TCP_NODELAY to disable Nagle's algorithm
				new OptionDefInt("tcp_nodelay", "Use TCP_NODELAY to disable Nagle's algorithm", 0, ConstFlags1, 0, 1),
				// -timeout                 <int>        E..S. -2147483648 to 2147483647 (default -1)
				// Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1
				new OptionDefInt("timeout", "Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1", -1, ConstFlags3, int.MinValue, int.MaxValue)
			};

		/// <summary>
		///     Gets or sets the name of application to connect to on the RTMP server.
		/// </summary>
		/// <value>The name of the rtmp application.</value>
		[Description("Name of application to connect to on the RTMP server")]
		public string rtmp_app
		{
			get => Options.String["rtmp_app"];
			set => Options.String["rtmp_app"] = value;
		}

		/// <summary>
		///     Gets or sets the rtmp buffer time in milliseconds.
		/// </summary>
		/// <value>The rtmp buffer.</value>
		[Description(
			"Set buffer time in milliseconds. The default is 3000.")]
		[DefaultValue(3000)]
		public int? rtmp_buffer
		{
			// The key string is the only link between this property and its entry in
			// OptionDefinitions, so renaming one without the other breaks the pairing. The
			// definition allows 0 through int.MaxValue milliseconds, with a default of 3000.
			get => Options.Int["rtmp_buffer"];
			set => Options.Int["rtmp_buffer"] = value;
		}

		/// <summary>
		///     Gets or sets any arbitrary AMF data to the Connect message.
		/// </summary>
		/// <value>The rtmp connection.</value>
		[Description("Append arbitrary AMF data to the Connect message")]
		public string rtmp_conn
		{
			get => Options.String["rtmp_conn"];
			set => Options.String["rtmp_conn"] = value;
		}

		/// <summary>
		///     Gets or sets the version of the Flash plugin used to run the SWF player.
		/// </summary>
		/// <value>The rtmp flash version.</value>
		[Description("Version of the Flash plugin used to run the SWF player.")]
		public string rtmp_flashver
		{
			get => Options.String["rtmp_flashver"];
			set => Options.String["rtmp_flashver"] = value;
		}

		/// <summary>
		///     Number of packets flushed in the same request (RTMPT only).
		/// </summary>
		/// <value>The rtmp flush interval.</value>
		[Description(
			"Number of packets flushed in the same request (RTMPT only).")]
		[DefaultValue(10)]
		public int? rtmp_flush_interval
		{
			// Defaults to 10 and is encoding-only; its description limits it to the tunnelled
			// RTMPT transport.
			get => Options.Int["rtmp_flush_interval"];
			set => Options.Int["rtmp_flush_interval"] = value;
		}

		/// <summary>
		///     Gets or sets the live type of the media.
		/// </summary>
		/// <value>The rtmp live enum.</value>
		[Description("Specify that the media is a live stream.")]
		[DefaultValue((int)rtmp_liveEnum.any)]
		public rtmp_liveEnum? rtmp_live
		{
			// The cast does not check the value against the enum: a stored -2, -1 or 0 reads back
			// as any, live or recorded, any other stored number comes back as an unnamed enum
			// value, and null stays null.
			get => (rtmp_liveEnum?)Options.Int["rtmp_live"];
			// Writes the underlying number, so any is stored as -2; the option definition accepts
			// the full int range, not just the three named values.
			set => Options.Int["rtmp_live"] = (int?)value;
		}

		/// <summary>
		///     Gets or sets the name URL of the web page in which the media was embedded.
		/// </summary>
		/// <value>The rtmp pageurl.</value>
		[Description(
			"URL of the web page in which the media was embedded. By default no value will be sent.")]
		public string rtmp_pageurl
		{
			get => Options.String["rtmp_pageurl"];
			set => Options.String["rtmp_pageurl"] = value;
		}

		/// <summary>
		///     Gets or sets the name stream identifier to play or to publish.
		/// </summary>
		/// <value>The rtmp playpath.</value>
		[Description("Stream identifier to play or to publish")]
		public string rtmp_playpath
		{
			get => Options.String["rtmp_playpath"];
			set => Options.String["rtmp_playpath"] = value;
		}

		/// <summary>
		///     Gets or sets the name of live stream to subscribe to.
		/// </summary>
		/// <value>The rtmp subscribe.</value>
		[Description(
			"Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
		public string rtmp_subscribe
		{
			// The description says an unset value falls back to rtmp_playpath; nothing in this
			// class copies that value across.
			get => Options.String["rtmp_subscribe"];
			set => Options.String["rtmp_subscribe"] = value;
		}

		/// <summary>
		///     Gets or sets the hash of the swf.
		/// </summary>
		/// <value>The rtmp swf hash.</value>
		[Description(
			"SHA256 hash of the decompressed SWF file (32 bytes).")]
		public string rtmp_swfhash
		{
			// Typed as a string although it is defined as binary; the description expects a
			// 32-byte hash, and how those bytes are held in the string is left to the Binary
			// indexer.
			get => Options.Binary["rtmp_swfhash"];
			set => Options.Binary["rtmp_swfhash"] = value;
		}

		/// <summary>
		///     Gets or sets the size of the decompressed SWF file, required for SWFVerification.
		/// </summary>
		/// <value>The rtmp swf size.</value>
		[Description(
			"Size of the decompressed SWF file, required for SWFVerification.")]
		[DefaultValue(0)]
		public int? rtmp_swfsize
		{
			// The definition allows 0 through int.MaxValue, with a default of 0.
			get => Options.Int["rtmp_swfsize"];
			set => Options.Int["rtmp_swfsize"] = value;
		}

		/// <summary>
		///     Gets or sets the URL of the SWF player.
		/// </summary>
		/// <value>The rtmp swf URL.</value>
		[Description(
			"URL of the SWF player. By default no value will be sent")]
		public string rtmp_swfurl
		{
			get => Options.String["rtmp_swfurl"];
			set => Options.String["rtmp_swfurl"] = value;
		}

		/// <summary>
		///     Gets or sets the URL to the player swf file.
		/// </summary>
		/// <value>The rtmp swf verify.</value>
		[Description("URL to player swf file, compute hash/size automatically.")]
		public string rtmp_swfverify
		{
			get => Options.String["rtmp_swfverify"];
			set => Options.String["rtmp_swfverify"] = value;
		}

		/// <summary>
		///     Gets or sets the URL of the target stream.
		/// </summary>
		/// <value>The rtmp tc url.</value>
		[Description(
			"URL of the target stream. Defaults to proto://host[:port]/app.")]
		public string rtmp_tcurl
		{
			get => Options.String["rtmp_tcurl"];
			set => Options.String["rtmp_tcurl"] = value;
		}

		/// <summary>
		///     Gets or sets a value indicating whether rtmp listen for incoming connections.
		/// </summary>
		/// <value>The rtmp listen.</value>
		[Description("Listen for incoming rtmp connections")]
		[DefaultValue(0)]
		public int? rtmp_listen
		{
			// Defaults to 0 in both the definition and the attribute; the timeout description says
			// it implies a value of 1, but setting timeout here never writes this key.
			get => Options.Int["rtmp_listen"];
			set => Options.Int["rtmp_listen"] = value;
		}

		/// <summary>
		///     Gets or sets a value indicating whether rtmp listen for incoming connections.
		/// </summary>
		/// <value>The listen.</value>
		[Description("Listen for incoming rtmp connections")]
		[DefaultValue(0)]
		public int? listen
		{
			// This key is separate from rtmp_listen even though both carry the same description;
			// setting one property leaves the other key untouched.
			get => Options.Int["listen"];
			set => Options.Int["listen"] = value;
		}
		/// <summary>
		///     Use TCP_NODELAY to disable Nagle's algorithm.
		/// </summary>
		/// <value>The tcp nodelay.</value>
		[Description("Use TCP_NODELAY to disable Nagle's algorithm")]
		[DefaultValue(0)]
		public int? tcp_nodelay
		{
			// A boolean carried as an int: the definition limits it to 0 or 1, with a default of
			// 0.
			get => Options.Int["tcp_nodelay"];
			set => Options.Int["tcp_nodelay"] = value;
		}

		/// <summary>
		///     Gets or sets the maximum timeout to wait for incoming connections in seconds.
		/// </summary>
		/// <value>The rtmp timeout.</value>
		[Description(
			"Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
		[DefaultValue(-1)]
		public int? timeout
		{
			// Defaults to -1, which the description says means waiting without limit; the
			// definition allows any int, so no check here rejects other negative values.
			get => Options.Int["timeout"];
			set => Options.Int["timeout"] = value;
		}

		/// <summary>
		///     Enum rtmp_liveEnum
		/// </summary>
		public enum rtmp_liveEnum
		{
			/// <summary>
			///     Both
			/// </summary>
			[Description("Both")] any = -2,
			/// <summary>
			///     Live stream
			/// </summary>
			[Description("Live stream")] live = -1,
			/// <summary>
			///     Is recorded stream
			/// </summary>
			[Description("Recorded stream")] recorded = 0,
		}
	}
}

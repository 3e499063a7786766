using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using AvOptionFlags = Emby.Ffmpeg.Model.Enums.AvOptionFlags;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    partial class rtmps
    {
        // Fixed fields
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        /// <summary>
        /// Encoding flag alone. Only rtmp_flush_interval uses it.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        /// <summary>
        /// Decoding flag alone. Settings such as rtmp_live, the swf checks, listen and timeout use
        /// it.
        /// </summary>
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;
        private const string ConstKey = "rtmps";
        /// <summary>
        /// The base receives null here, not an empty string.
        /// </summary>
        private const string ConstDescription = null;
        /// <summary>
        /// A zero-length whitelist passed to the base on every construction. All instances share
        /// this one array.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList = new string[0];

        // Constructor
        public rtmps() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {}

        /// <summary>
        /// One static collection shared by every instance and handed to the base constructor. Each
        /// name here is also the key the properties below use with Options, so a rename must change
        /// both places.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("rtmp_app", "Name of application to connect to on the RTMP server", null,
                ConstFlags1),
            new OptionDefInt("rtmp_buffer", "Set buffer time in milliseconds. The default is 3000.", 3000,
                ConstFlags1, 0, int.MaxValue),
            new OptionDefString("rtmp_conn", "Append arbitrary AMF data to the Connect message", null,
                ConstFlags1),
            new OptionDefString("rtmp_flashver", "Version of the Flash plugin used to run the SWF player.", null,
                ConstFlags1),
            new OptionDefInt("rtmp_flush_interval", "Number of packets flushed in the same request (RTMPT only).",
                10, ConstFlags2, 0, int.MaxValue),
            new OptionDefEnum("rtmp_live", "Specify that the media is a live stream.", -2, ConstFlags3,
                int.MinValue, int.MaxValue, null,
                new EnumValueCollection
                {
                    { -2, "any", "both", ConstFlags3 },
                    { -1, "live", "live stream", ConstFlags3 },
                    { 0, "recorded", "recorded stream", ConstFlags3 },
                }),
            new OptionDefString("rtmp_pageurl", "URL of the web page in which the media was embedded. By default no value will be sent.", null,
                ConstFlags3),
            new OptionDefString("rtmp_playpath", "Stream identifier to play or to publish", null,
                ConstFlags1),
            new OptionDefString("rtmp_subscribe", "Name of live stream to subscribe to. Defaults to rtmp_playpath.", null,
                ConstFlags3),
            new OptionDefBinary("rtmp_swfhash", "SHA256 hash of the decompressed SWF file (32 bytes).", null,
                ConstFlags3),
            new OptionDefInt("rtmp_swfsize", "Size of the decompressed SWF file, required for SWFVerification.", 0,
                ConstFlags3, 0, int.MaxValue),
            new OptionDefString("rtmp_swfurl", "URL of the SWF player. By default no value will be sent", null,
                ConstFlags1),
            new OptionDefString("rtmp_swfverify", "URL to player swf file, compute hash/size automatically.", null,
                ConstFlags3),
            new OptionDefString("rtmp_tcurl", "URL of the target stream. Defaults to proto://host[:port]/app.", null,
                ConstFlags1),
            new OptionDefInt("rtmp_listen", "Listen for incoming rtmp connections", 0,
                ConstFlags3, int.MinValue, int.MaxValue),
            new OptionDefInt("listen", "Listen for incoming rtmp connections", 0,
                ConstFlags3, int.MinValue, int.MaxValue),
            new OptionDefInt("tcp_nodelay", "Use TCP_NODELAY to disable Nagle's algorithm", 0,
                ConstFlags1, 0, 1),
            new OptionDefInt("timeout", "Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1", -1,
                ConstFlags3, int.MinValue, int.MaxValue),
        };

		// Properties

        /// <summary>
        /// rtmp_app: Name of application to connect to on the RTMP server
        /// </summary>
        [Description("Name of application to connect to on the RTMP server")]
        public string rtmp_app
        {
            // Every accessor indexes Options by a literal option name, which must equal the name
            // given in OptionDefinitions.
            get { return Options.String["rtmp_app"]; }
            set { Options.String["rtmp_app"] = value; }
        }

        /// <summary>
        /// rtmp_buffer: Set buffer time in milliseconds. The default is 3000. ([Int32] 0 to 2147483647)
        /// </summary>
        [Description("Set buffer time in milliseconds. The default is 3000.")]
        [DefaultValue(3000)]
        public int? rtmp_buffer
        {
            // DefaultValue 3000 repeats the definition default, and nothing here ties the two, so
            // change them together.
            get { return Options.Int["rtmp_buffer"]; }
            // A null value passes straight through to Options.Int. This setter does not check the
            // range of 0 to Int32 max.
            set { Options.Int["rtmp_buffer"] = value; }
        }

        /// <summary>
        /// rtmp_conn: Append arbitrary AMF data to the Connect message
        /// </summary>
        [Description("Append arbitrary AMF data to the Connect message")]
        public string rtmp_conn
        {
            get { return Options.String["rtmp_conn"]; }
            set { Options.String["rtmp_conn"] = value; }
        }

        /// <summary>
        /// rtmp_flashver: Version of the Flash plugin used to run the SWF player.
        /// </summary>
        [Description("Version of the Flash plugin used to run the SWF player.")]
        public string rtmp_flashver
        {
            get { return Options.String["rtmp_flashver"]; }
            set { Options.String["rtmp_flashver"] = value; }
        }

        /// <summary>
        /// rtmp_flush_interval: Number of packets flushed in the same request (RTMPT only). ([Int32] 0 to 2147483647)
        /// </summary>
        [Description("Number of packets flushed in the same request (RTMPT only).")]
        [DefaultValue(10)]
        public int? rtmp_flush_interval
        {
            // Defined with ConstFlags2, the encoding flag alone. Most other options here carry the
            // decoding flag.
            get { return Options.Int["rtmp_flush_interval"]; }
            set { Options.Int["rtmp_flush_interval"] = value; }
        }

        /// <summary>
        /// rtmp_live: Specify that the media is a live stream.
        /// </summary>
        [Description("Specify that the media is a live stream.")]
        [DefaultValue(-2)]
        public rtmp_liveEnum? rtmp_live
        {
            // The stored int is cast straight to the enum. The definition range is int.MinValue to
            // int.MaxValue, so a value such as 5 comes back as an unnamed member rather than an
            // error. Only -2, -1 and 0 have names, and a null stays null.
            get { return (rtmp_liveEnum?)Options.Int["rtmp_live"]; }
            // Casting back keeps the enum's number, so any is stored as -2, matching the
            // definition default.
            set { Options.Int["rtmp_live"] = (int?)value; }
        }

        /// <summary>
        /// rtmp_pageurl: URL of the web page in which the media was embedded. By default no value will be sent.
        /// </summary>
        [Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
        public string rtmp_pageurl
        {
            get { return Options.String["rtmp_pageurl"]; }
            set { Options.String["rtmp_pageurl"] = value; }
        }

        /// <summary>
        /// rtmp_playpath: Stream identifier to play or to publish
        /// </summary>
        [Description("Stream identifier to play or to publish")]
        public string rtmp_playpath
        {
            get { return Options.String["rtmp_playpath"]; }
            set { Options.String["rtmp_playpath"] = value; }
        }

        /// <summary>
        /// rtmp_subscribe: Name of live stream to subscribe to. Defaults to rtmp_playpath.
        /// </summary>
        [Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
        public string rtmp_subscribe
        {
            get { return Options.String["rtmp_subscribe"]; }
            set { Options.String["rtmp_subscribe"] = value; }
        }

        /// <summary>
        /// rtmp_swfhash: SHA256 hash of the decompressed SWF file (32 bytes).
        /// </summary>
        [Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
        public string rtmp_swfhash
        {
            // Held as a string although the definition is binary. Reads and writes go through
            // Options.Binary, not Options.String.
            get { return Options.Binary["rtmp_swfhash"]; }
            set { Options.Binary["rtmp_swfhash"] = value; }
        }

        /// <summary>
        /// rtmp_swfsize: Size of the decompressed SWF file, required for SWFVerification. ([Int32] 0 to 2147483647)
        /// </summary>
        [Description("Size of the decompressed SWF file, required for SWFVerification.")]
        [DefaultValue(0)]
        public int? rtmp_swfsize
        {
            // DefaultValue 0 and the range of 0 to Int32 max mirror the definition.
            get { return Options.Int["rtmp_swfsize"]; }
            set { Options.Int["rtmp_swfsize"] = value; }
        }

        /// <summary>
        /// rtmp_swfurl: URL of the SWF player. By default no value will be sent
        /// </summary>
        [Description("URL of the SWF player. By default no value will be sent")]
        public string rtmp_swfurl
        {
            get { return Options.String["rtmp_swfurl"]; }
            set { Options.String["rtmp_swfurl"] = value; }
        }

        /// <summary>
        /// rtmp_swfverify: URL to player swf file, compute hash/size automatically.
        /// </summary>
        [Description("URL to player swf file, compute hash/size automatically.")]
        public string rtmp_swfverify
        {
            get { return Options.String["rtmp_swfverify"]; }
            set { Options.String["rtmp_swfverify"] = value; }
        }

        /// <summary>
        /// rtmp_tcurl: URL of the target stream. Defaults to proto://host[:port]/app.
        /// </summary>
        [Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
        public string rtmp_tcurl
        {
            get { return Options.String["rtmp_tcurl"]; }
            set { Options.String["rtmp_tcurl"] = value; }
        }

        /// <summary>
        /// rtmp_listen: Listen for incoming rtmp connections ([Int32] -2147483648 to 2147483647)
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? rtmp_listen
        {
            // This is a separate key from listen below, with the same description. Setting one
            // leaves the other unchanged in this class.
            get { return Options.Int["rtmp_listen"]; }
            set { Options.Int["rtmp_listen"] = value; }
        }

        /// <summary>
        /// listen: Listen for incoming rtmp connections ([Int32] -2147483648 to 2147483647)
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? listen
        {
            // Independent of rtmp_listen. Both default to 0.
            get { return Options.Int["listen"]; }
            set { Options.Int["listen"] = value; }
        }

        /// <summary>
        /// tcp_nodelay: Use TCP_NODELAY to disable Nagle's algorithm ([Int32] 0 to 1)
        /// </summary>
        [Description("Use TCP_NODELAY to disable Nagle's algorithm")]
        [DefaultValue(0)]
        public int? tcp_nodelay
        {
            // The definition limits this to 0 or 1, and DefaultValue 0 mirrors that.
            get { return Options.Int["tcp_nodelay"]; }
            set { Options.Int["tcp_nodelay"] = value; }
        }

        /// <summary>
        /// timeout: Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1 ([Int32] -2147483648 to 2147483647)
        /// </summary>
        [Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
        [DefaultValue(-1)]
        public int? timeout
        {
            // The default of -1 mirrors the definition, which accepts any Int32, including
            // negatives other than -1.
            get { return Options.Int["timeout"]; }
            set { Options.Int["timeout"] = value; }
        }
    }
}

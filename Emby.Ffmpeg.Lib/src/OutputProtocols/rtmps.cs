/*
 * Describes the rtmps output protocol to the library: a fixed key, a null description, an empty
 * default whitelist and a static table of private option definitions, all handed to the base class
 * by the parameterless constructor. Each typed property wraps one entry of the inherited Options
 * store under the same key string its definition uses. It picks the String, Int or Binary accessor
 * to match that definition's type. The class keeps no state of its own; every property goes to
 * Options on each access.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    /// <summary>
    /// Sealed and serializable, with only constants and a static table as its own members. Of the
    /// flag constants, ConstFlags1 marks options for both decoding and encoding, ConstFlags2
    /// encoding only (used just by rtmp_flush_interval) and ConstFlags3 decoding only.
    /// </summary>
    [Serializable]
    public sealed class rtmps : OutputProtocolBase
    {
        /// <summary>
        /// Defines the ConstFlags1.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;

        /// <summary>
        /// Defines the ConstFlags2.
        /// </summary>
        const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;

        /// <summary>
        /// Defines the ConstFlags3.
        /// </summary>
        const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;

        /// <summary>
        /// Defines the ConstKey.
        /// </summary>
        const string ConstKey = "rtmps";

        /// <summary>
        /// Defines the ConstDescription.
        /// </summary>
        const string ConstDescription = null;

        /// <summary>
        /// Defines the ConstDefaultWhiteList.
        /// </summary>
        static readonly string[] ConstDefaultWhiteList = new string[]
        {};
        /// <summary>
        /// Static members are initialized before the first instance exists, so OptionDefinitions is
        /// already built when this call runs. Every instance passes that same static collection to
        /// the base constructor.
        /// </summary>
        public rtmps() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }
        #region Protocol Private Options
        /// <summary>
        /// Gets the OptionDefinitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
      new OptionDefString("rtmp_app", "Name of application to connect to on the RTMP server", null, ConstFlags1),
      new OptionDefInt("rtmp_buffer", "Set buffer time in milliseconds. The default is 3000.", 3000, ConstFlags1, 0, int.MaxValue),
      new OptionDefString("rtmp_conn", "Append arbitrary AMF data to the Connect message", null, ConstFlags1),
      new OptionDefString("rtmp_flashver", "Version of the Flash plugin used to run the SWF player.", null, ConstFlags1),
      new OptionDefInt("rtmp_flush_interval", "Number of packets flushed in the same request (RTMPT only).", 10, ConstFlags2, 0, int.MaxValue),
      new OptionDefEnum("rtmp_live", "Specify that the media is a live stream.", -2, ConstFlags3, int.MinValue, int.MaxValue, null, new EnumValueCollection()
        {
          { -2, "any", "both", ConstFlags3 },
          { -1, "live", "live stream", ConstFlags3 },
          { 0, "recorded", "recorded stream", ConstFlags3 }
        }),
      new OptionDefString("rtmp_pageurl", "URL of the web page in which the media was embedded. By default no value will be sent.", null, ConstFlags3),
      new OptionDefString("rtmp_playpath", "Stream identifier to play or to publish", null, ConstFlags1),
      new OptionDefString("rtmp_subscribe", "Name of live stream to subscribe to. Defaults to rtmp_playpath.", null, ConstFlags3),
      new OptionDefBinary("rtmp_swfhash", "SHA256 hash of the decompressed SWF file (32 bytes).", null, ConstFlags3),
      new OptionDefInt("rtmp_swfsize", "Size of the decompressed SWF file, required for SWFVerification.", 0, ConstFlags3, 0, int.MaxValue),
      new OptionDefString("rtmp_swfurl", "URL of the SWF player. By default no value will be sent", null, ConstFlags1),
      new OptionDefString("rtmp_swfverify", "URL to player swf file, compute hash/size automatically.", null, ConstFlags3),
      new OptionDefString("rtmp_tcurl", "URL of the target stream. Defaults to proto://host[:port]/app.", null, ConstFlags1),
      new OptionDefInt("rtmp_listen", "Listen for incoming rtmp connections", 0, ConstFlags3, int.MinValue, int.MaxValue),
      new OptionDefInt("listen", "Listen for incoming rtmp connections", 0, ConstFlags3, int.MinValue, int.MaxValue),
      new OptionDefInt("tcp_nodelay", "Use TCP_NODELAY to disable Nagle's algorithm", 0, ConstFlags1, 0, 1),
      new OptionDefInt("timeout", "Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1", -1, ConstFlags3, int.MinValue, int.MaxValue)
        };
        /// <summary>
        /// Defines the rtmp_liveEnum.
        /// </summary>
        public enum rtmp_liveEnum
        {
            /// <summary>
            /// Defines the any.
            /// </summary>
            [Description("Both")]
            any = -2,

            /// <summary>
            /// Defines the live.
            /// </summary>
            [Description("Live stream")]
            live = -1,

            /// <summary>
            /// Defines the recorded.
            /// </summary>
            [Description("Recorded stream")]
            recorded = 0
        }

        /// <summary>
        /// Gets or sets the rtmp_app.
        /// </summary>
        [Description("Name of application to connect to on the RTMP server")]
        public string rtmp_app
        {
            // Reads the string stored under "rtmp_app" in Options each time. The definition gives
            // it no default (null) and marks it for both directions.
            get => Options.String["rtmp_app"];
            set { Options.String["rtmp_app"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_buffer.
        /// </summary>
        [Description("Set buffer time in milliseconds. The default is 3000.")]
        [DefaultValue(3000)]
        public int? rtmp_buffer
        {
            // Uses the Int accessor because the definition is an OptionDefInt. The DefaultValue
            // attribute of 3000 matches the default in OptionDefinitions. The definition's range
            // is 0 to int.MaxValue.
            get => Options.Int["rtmp_buffer"];
            set { Options.Int["rtmp_buffer"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_conn.
        /// </summary>
        [Description("Append arbitrary AMF data to the Connect message")]
        public string rtmp_conn
        {
            // String-backed like rtmp_app; the key must stay identical to the definition's name
            // "rtmp_conn" or the two would refer to different entries.
            get => Options.String["rtmp_conn"];
            set { Options.String["rtmp_conn"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_flashver.
        /// </summary>
        [Description("Version of the Flash plugin used to run the SWF player.")]
        public string rtmp_flashver
        {
            // Plain string wrapper over the "rtmp_flashver" entry, defined with flags for both
            // decoding and encoding.
            get => Options.String["rtmp_flashver"];
            set { Options.String["rtmp_flashver"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_flush_interval.
        /// </summary>
        [Description("Number of packets flushed in the same request (RTMPT only).")]
        [DefaultValue(10)]
        public int? rtmp_flush_interval
        {
            // The only option defined with the encoding-only flag; its default of 10 appears both
            // here in DefaultValue and in the definition.
            get => Options.Int["rtmp_flush_interval"];
            set { Options.Int["rtmp_flush_interval"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_live.
        /// </summary>
        [Description("Specify that the media is a live stream.")]
        [DefaultValue(-2)]
        public rtmp_liveEnum? rtmp_live
        {
            // The stored value is an int, converted with nullable enum casts, so null stays null.
            // A stored -1 reads as live, -2 as any and 0 as recorded. Because the definition's
            // range spans all of int, a number outside -2 to 0 would still cast to an unnamed enum
            // value.
            get => (rtmp_liveEnum?)Options.Int["rtmp_live"];
            // Writing rtmp_liveEnum.recorded stores 0 and writing live stores -1 under the
            // "rtmp_live" key.
            set { Options.Int["rtmp_live"] = (int?)value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_pageurl.
        /// </summary>
        [Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
        public string rtmp_pageurl
        {
            // Decoding-only string; the definition's default is null.
            get => Options.String["rtmp_pageurl"];
            set { Options.String["rtmp_pageurl"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_playpath.
        /// </summary>
        [Description("Stream identifier to play or to publish")]
        public string rtmp_playpath
        {
            // Shares the both-directions flag set with rtmp_app, rtmp_conn, rtmp_flashver,
            // rtmp_swfurl, rtmp_tcurl, rtmp_buffer and tcp_nodelay.
            get => Options.String["rtmp_playpath"];
            set { Options.String["rtmp_playpath"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_subscribe.
        /// </summary>
        [Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
        public string rtmp_subscribe
        {
            // Stored separately from rtmp_playpath under its own key. Setting one does not change
            // the other here.
            get => Options.String["rtmp_subscribe"];
            set { Options.String["rtmp_subscribe"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_swfhash.
        /// </summary>
        [Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
        public string rtmp_swfhash
        {
            // Goes through the Binary accessor to match the OptionDefBinary definition, though the
            // property itself is typed as a string.
            get => Options.Binary["rtmp_swfhash"];
            set { Options.Binary["rtmp_swfhash"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_swfsize.
        /// </summary>
        [Description("Size of the decompressed SWF file, required for SWFVerification.")]
        [DefaultValue(0)]
        public int? rtmp_swfsize
        {
            // Int-backed with default 0 and range 0 to int.MaxValue in its definition.
            // DefaultValue(0) mirrors that.
            get => Options.Int["rtmp_swfsize"];
            set { Options.Int["rtmp_swfsize"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_swfurl.
        /// </summary>
        [Description("URL of the SWF player. By default no value will be sent")]
        public string rtmp_swfurl
        {
            // String wrapper over "rtmp_swfurl"; both-directions flags, null default.
            get => Options.String["rtmp_swfurl"];
            set { Options.String["rtmp_swfurl"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_swfverify.
        /// </summary>
        [Description("URL to player swf file, compute hash/size automatically.")]
        public string rtmp_swfverify
        {
            // Decoding-only string wrapper over "rtmp_swfverify".
            get => Options.String["rtmp_swfverify"];
            set { Options.String["rtmp_swfverify"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_tcurl.
        /// </summary>
        [Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
        public string rtmp_tcurl
        {
            // String wrapper over "rtmp_tcurl", null default in the definition.
            get => Options.String["rtmp_tcurl"];
            set { Options.String["rtmp_tcurl"] = value; }
        }
        /// <summary>
        /// Gets or sets the rtmp_listen.
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? rtmp_listen
        {
            // "rtmp_listen" and "listen" are two distinct keys with the same description. Each
            // property reads and writes only its own entry.
            get => Options.Int["rtmp_listen"];
            set { Options.Int["rtmp_listen"] = value; }
        }
        /// <summary>
        /// Gets or sets the listen.
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? listen
        {
            // Independent of rtmp_listen: setting listen to 1 leaves the "rtmp_listen" entry as it
            // was.
            get => Options.Int["listen"];
            set { Options.Int["listen"] = value; }
        }
        /// <summary>
        /// Gets or sets the tcp_nodelay.
        /// </summary>
        [Description("Use TCP_NODELAY to disable Nagle's algorithm")]
        [DefaultValue(0)]
        public int? tcp_nodelay
        {
            // The definition limits this option to 0 or 1. The setter passes the given value to
            // Options as is.
            get => Options.Int["tcp_nodelay"];
            set { Options.Int["tcp_nodelay"] = value; }
        }
        /// <summary>
        /// Gets or sets the timeout.
        /// </summary>
        [Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
        [DefaultValue(-1)]
        public int? timeout
        {
            // Default -1 in both the definition and DefaultValue. Its description gives -1 as
            // infinite. The definition's range allows any int, including other negative values.
            get => Options.Int["timeout"];
            set { Options.Int["timeout"] = value; }
        }
        #endregion
    }
}

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    /// All option values live in the Options collections inherited from the base class; the class
    /// adds no instance fields of its own.
    /// </summary>
    [Serializable]
    public sealed class RtmpTunnelInputProtocol : InputProtocolBase
    {
        /// <summary>
        /// Flags for options that apply both when reading and when writing a stream.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        /// <summary>
        /// Flags for options that apply only when writing; here only rtmp_flush_interval uses them.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        /// <summary>
        /// Flags for options that apply only when reading, such as rtmp_live, rtmp_pageurl and the
        /// SWF verification settings.
        /// </summary>
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;
        /// <summary>
        /// Protocol key handed to the base class to identify this input source.
        /// </summary>
        private const string ConstKey = "rtmpts";
        private const string ConstDescription = null;
        /// <summary>
        /// Empty and static, so every instance passes the same array to the base class.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList = { };

        #region protocol-specific options

        /// <summary>
        /// The rtmp_live property casts the stored int straight to this enum. Each member's number
        /// must equal the matching entry in the rtmp_live EnumValueCollection below (-2, -1, 0);
        /// otherwise a stored value reads back as an unnamed enum value.
        /// </summary>
        public enum rtmp_liveEnum
        {
            /// <summary>
            /// Matches the definition default of -2, so an unset option means either stream kind is
            /// accepted.
            /// </summary>
            [Description("Both")] any = -2,
            /// <summary>
            /// Lower-case member names mirror the names in the EnumValueCollection ("any", "live",
            /// "recorded").
            /// </summary>
            [Description("Live stream")] live = -1,
            [Description("Recorded stream")] recorded = 0
        }

        /// <summary>
        /// Name of application to connect to on the RTMP server
        /// </summary>
        [Description("Name of application to connect to on the RTMP server")]
        public string rtmp_app { get => Options.String["rtmp_app"]; set => Options.String["rtmp_app"] = value; }

        /// <summary>
        /// Set buffer time in milliseconds. The default is 3000.
        /// </summary>
        [Description("Set buffer time in milliseconds. The default is 3000.")]
        [DefaultValue(3000)]
        public int? rtmp_buffer { get => Options.Int["rtmp_buffer"]; set => Options.Int["rtmp_buffer"] = value; }

        /// <summary>
        /// Append arbitrary AMF data to the Connect message
        /// </summary>
        [Description("Append arbitrary AMF data to the Connect message")]
        public string rtmp_conn { get => Options.String["rtmp_conn"]; set => Options.String["rtmp_conn"] = value; }

        /// <summary>
        /// Version of the Flash plugin used to run the SWF player.
        /// </summary>
        [Description("Version of the Flash plugin used to run the SWF player.")]
        public string rtmp_flashver { get => Options.String["rtmp_flashver"]; set => Options.String["rtmp_flashver"] = value; }

        /// <summary>
        /// Number of packets flushed in the same request (RTMPT only).
        /// </summary>
        [Description("Number of packets flushed in the same request (RTMPT only).")]
        [DefaultValue(10)]
        public int? rtmp_flush_interval { get => Options.Int["rtmp_flush_interval"]; set => Options.Int["rtmp_flush_interval"] = value; }

        /// <summary>
        /// Specify that the media is a live stream.
        /// </summary>
        [Description("Specify that the media is a live stream.")]
        [DefaultValue(-2)]
        public rtmp_liveEnum? rtmp_live { get => (rtmp_liveEnum?)Options.Int["rtmp_live"]; set => Options.Int["rtmp_live"] = (int?)value; }

        /// <summary>
        /// URL of the web page in which the media was embedded. By default no value will be sent.
        /// </summary>
        [Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
        public string rtmp_pageurl { get => Options.String["rtmp_pageurl"]; set => Options.String["rtmp_pageurl"] = value; }

        /// <summary>
        /// Stream identifier to play or to publish
        /// </summary>
        [Description("Stream identifier to play or to publish")]
        public string rtmp_playpath { get => Options.String["rtmp_playpath"]; set => Options.String["rtmp_playpath"] = value; }

        /// <summary>
        /// Name of live stream to subscribe to. Defaults to rtmp_playpath.
        /// </summary>
        [Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
        public string rtmp_subscribe { get => Options.String["rtmp_subscribe"]; set => Options.String["rtmp_subscribe"] = value; }

        /// <summary>
        /// SHA256 hash of the decompressed SWF file (32 bytes).
        /// </summary>
        [Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
        public string RtmpSwfHash { get => Options.Binary["rtmp_swfhash"]; set => Options.Binary["rtmp_swfhash"] = value; }

        /// <summary>
        /// Size of the decompressed SWF file, required for SWFVerification.
        /// </summary>
        [Description("Size of the decompressed SWF file, required for SWFVerification.")]
        [DefaultValue(0)]
        public int? rtmp_swfsize { get => Options.Int["rtmp_swfsize"]; set => Options.Int["rtmp_swfsize"] = value; }

        /// <summary>
        /// URL of the SWF player. By default no value will be sent
        /// </summary>
        [Description("URL of the SWF player. By default no value will be sent")]
        public string RtmpSwfUrl { get => Options.String["rtmp_swfurl"]; set => Options.String["rtmp_swfurl"] = value; }

        /// <summary>
        /// URL to player swf file, compute hash/size automatically.
        /// </summary>
        [Description("URL to player swf file, compute hash/size automatically.")]
        public string rtmp_swfverify { get => Options.String["rtmp_swfverify"]; set => Options.String["rtmp_swfverify"] = value; }

        /// <summary>
        /// URL of the target stream. Defaults to proto://host[:port]/app.
        /// </summary>
        [Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
        public string rtmp_tcurl { get => Options.String["rtmp_tcurl"]; set => Options.String["rtmp_tcurl"] = value; }

        #endregion

        #region generic options

        /// <summary>
        /// Listen for incoming rtmp connections
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? rtmp_listen { get => Options.Int["rtmp_listen"]; set => Options.Int["rtmp_listen"] = value; }

        /// <summary>
        /// Listen for incoming rtmp connections
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? listen { get => Options.Int["listen"]; set => Options.Int["listen"] = value; }

        /// <summary>
        /// Use TCP_NODELAY to disable Nagle's algorithm
        /// </summary>
        [Description("Use TCP_NODELAY to disable Nagle's algorithm")]
        [DefaultValue(0)]
        public int? tcp_nodelay { get => Options.Int["tcp_nodelay"]; set => Options.Int["tcp_nodelay"] = value; }

        /// <summary>
        /// Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1
        /// </summary>
        [Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
        [DefaultValue(-1)]
        public int? timeout { get => Options.Int["timeout"]; set => Options.Int["timeout"] = value; }

        #endregion

        /// <summary>
        /// Every instance passes the same static definition collection to the base class. Each
        /// instance keeps its own values in Options.
        /// </summary>
        public RtmpTunnelInputProtocol()
            : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        { }

        #region Options

        /// <summary>
        /// Definitions for every option this protocol accepts, with defaults, flags and allowed
        /// ranges. The property accessors above read and write Options by these same names, so a
        /// key added, renamed or removed here must change in its property too; note RtmpSwfHash
        /// maps to "rtmp_swfhash" and RtmpSwfUrl to "rtmp_swfurl". Ranges are inclusive:
        /// rtmp_buffer, rtmp_flush_interval and rtmp_swfsize accept 0 up to int.MaxValue,
        /// tcp_nodelay only 0 or 1, and the listen and timeout options any int, so -1 stays valid
        /// for an infinite timeout.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("rtmp_app", "Name of application to connect to on the RTMP server", null, ConstFlags1),
            new OptionDefInt("rtmp_buffer", "Set buffer time in milliseconds. The default is 3000.", 3000, ConstFlags1, 0, int.MaxValue),
            new OptionDefString("rtmp_conn", "Append arbitrary AMF data to the Connect message", null, ConstFlags1),
            new OptionDefString("rtmp_flashver", "Version of the Flash plugin used to run the SWF player.", null, ConstFlags1),
            new OptionDefInt("rtmp_flush_interval", "Number of packets flushed in the same request (RTMPT only).", 10, ConstFlags2, 0, int.MaxValue),
            new OptionDefEnum("rtmp_live", "Specify that the media is a live stream.", -2, ConstFlags3, int.MinValue, int.MaxValue, null, new EnumValueCollection
            {
                { -2, "any", "both", ConstFlags3},
                { -1, "live", "live stream", ConstFlags3},
                {  0, "recorded", "recorded stream", ConstFlags3}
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
        #endregion
    }
}

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    /// Class rtmpt.
    /// </summary>
    [Serializable]
    public sealed class rtmpt : InputProtocolBase
    {
        /// <summary>
        /// The const flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;
        /// <summary>
        /// The const flags2
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        /// <summary>
        /// The const flags3
        /// </summary>
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;
        /// <summary>
        /// Protocol key
        /// </summary>
        private const string ConstKey = "rtmpt";
        /// <summary>
        /// The Const protocol description if available
        /// </summary>
        private const string ConstDescription = null;
        /// <summary>
        /// The const default white list
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList =
        {
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="rtmpt" /> class.
        /// </summary>
        public rtmpt() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("rtmp_app", "Name of application to connect to on the RTMP server", null, ConstFlags1),
            new OptionDefInt("rtmp_buffer", "Set buffer time in milliseconds. The default is 3000.", 3000, ConstFlags1, 0, int.MaxValue),
            new OptionDefString("rtmp_conn", "Append arbitrary AMF data to the Connect message", null, ConstFlags1),
            new OptionDefString("rtmp_flashver", "Version of the Flash plugin used to run the SWF player.", null, ConstFlags1),
            new OptionDefInt("rtmp_flush_interval", "Number of packets flushed in the same request (RTMPT only).", 10, ConstFlags2, 0, int.MaxValue),
            new OptionDefEnum("rtmp_live", "Specify that the media is a live stream.", -2, ConstFlags3, int.MinValue, int.MaxValue, null, new EnumValueCollection
                        {
                            {-2,"any","both",ConstFlags3},
                            {-1,"live","live stream",ConstFlags3},
                            {0,"recorded","recorded stream",ConstFlags3},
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
            new OptionDefInt("timeout", "Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1", -1, ConstFlags3, int.MinValue, int.MaxValue),
        };

        /// <summary>
        /// rtmp_liveEnum
        /// </summary>
        public enum rtmp_liveEnum
        {
            /// <summary>
            /// Both
            /// </summary>
            [Description("Both")] any = -2,
            /// <summary>
            /// Live stream
            /// </summary>
            [Description("Live stream")] live = -1,
            /// <summary>
            /// Recorded stream
            /// </summary>
            [Description("Recorded stream")] recorded = 0,
        }

        /// <summary>
        /// Name of application to connect to on the RTMP server
        /// </summary>
        [Description("Name of application to connect to on the RTMP server")]
        public string rtmp_app
        {
            // nameof ties the lookup key to the property name, so the name must stay identical to
            // the "rtmp_app" entry in OptionDefinitions. Renaming the property changes the key it
            // reads and writes.
            get => Options.String[nameof (rtmp_app)];
            // Flagged for both decoding and encoding (ConstFlags1), with a null default in its
            // definition.
            set => Options.String[nameof (rtmp_app)] = value;
        }

        /// <summary>
        /// Set buffer time in milliseconds. The default is 3000.
        /// </summary>
        [Description("Set buffer time in milliseconds. The default is 3000.")]
        [DefaultValue(3000)]
        public int? rtmp_buffer { get => Options.Int[nameof (rtmp_buffer)]; set => Options.Int[nameof (rtmp_buffer)] = value; }

        /// <summary>
        /// Append arbitrary AMF data to the Connect message
        /// </summary>
        [Description("Append arbitrary AMF data to the Connect message")]
        public string rtmp_conn
        {
            // Flagged for decoding and encoding. Per its definition, this text is appended as AMF
            // data to the Connect message.
            get => Options.String[nameof (rtmp_conn)];
            set => Options.String[nameof (rtmp_conn)] = value;
        }

        /// <summary>
        /// Version of the Flash plugin used to run the SWF player.
        /// </summary>
        [Description("Version of the Flash plugin used to run the SWF player.")]
        public string rtmp_flashver
        {
            // Flagged for decoding and encoding, with a null default in OptionDefinitions.
            get => Options.String[nameof (rtmp_flashver)];
            set => Options.String[nameof (rtmp_flashver)] = value;
        }

        /// <summary>
        /// Number of packets flushed in the same request (RTMPT only).
        /// </summary>
        [Description("Number of packets flushed in the same request (RTMPT only).")]
        [DefaultValue(10)]
        public int? rtmp_flush_interval { get => Options.Int[nameof (rtmp_flush_interval)]; set => Options.Int[nameof (rtmp_flush_interval)] = value; }

        /// <summary>
        /// Specify that the media is a live stream.
        /// </summary>
        [Description("Specify that the media is a live stream.")]
        [DefaultValue(-2)]
        public rtmp_liveEnum? rtmp_live { get => (rtmp_liveEnum?)Options.Int[nameof (rtmp_live)]; set => Options.Int[nameof (rtmp_live)] = (int?)value; }

        /// <summary>
        /// URL of the web page in which the media was embedded. By default no value will be sent.
        /// </summary>
        [Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
        public string rtmp_pageurl
        {
            // Decoding-only (ConstFlags3), unlike rtmp_swfurl and rtmp_flashver, which carry both
            // flags. Its definition says nothing is sent while it has no value.
            get => Options.String[nameof (rtmp_pageurl)];
            set => Options.String[nameof (rtmp_pageurl)] = value;
        }

        /// <summary>
        /// Stream identifier to play or to publish
        /// </summary>
        [Description("Stream identifier to play or to publish")]
        public string rtmp_playpath
        {
            // Carries both decoding and encoding flags. rtmp_subscribe's definition names this
            // value as its fallback, so changing it also changes what is subscribed to when
            // rtmp_subscribe is unset.
            get => Options.String[nameof (rtmp_playpath)];
            // The key comes from nameof, so it must match the "rtmp_playpath" entry exactly for
            // the definition's flags to apply.
            set => Options.String[nameof (rtmp_playpath)] = value;
        }

        /// <summary>
        /// Name of live stream to subscribe to. Defaults to rtmp_playpath.
        /// </summary>
        [Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
        public string rtmp_subscribe
        {
            // Decoding-only (ConstFlags3). Its definition says that when unset it falls back to
            // rtmp_playpath.
            get => Options.String[nameof (rtmp_subscribe)];
            // The key comes from nameof and must equal the "rtmp_subscribe" definition key.
            set => Options.String[nameof (rtmp_subscribe)] = value;
        }

        /// <summary>
        /// SHA256 hash of the decompressed SWF file (32 bytes).
        /// </summary>
        [Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
        public string rtmp_swfhash
        {
            // The definition for this key is an OptionDefBinary, so the value is read and written
            // through the Binary table even though the property is typed as a string. Keep the
            // table matched to the definition type.
            get => Options.Binary[nameof (rtmp_swfhash)];
            // Its definition describes a 32-byte SHA256 of the decompressed SWF. It goes with
            // rtmp_swfsize, whose default of 0 is within that option's 0 to int.MaxValue range.
            set => Options.Binary[nameof (rtmp_swfhash)] = value;
        }

        /// <summary>
        /// Size of the decompressed SWF file, required for SWFVerification.
        /// </summary>
        [Description("Size of the decompressed SWF file, required for SWFVerification.")]
        [DefaultValue(0)]
        public int? rtmp_swfsize { get => Options.Int[nameof (rtmp_swfsize)]; set => Options.Int[nameof (rtmp_swfsize)] = value; }

        /// <summary>
        /// URL of the SWF player. By default no value will be sent
        /// </summary>
        [Description("URL of the SWF player. By default no value will be sent")]
        public string rtmp_swfurl
        {
            // Flagged for decoding and encoding, whereas rtmp_swfverify is decoding-only. Its
            // definition says nothing is sent by default.
            get => Options.String[nameof (rtmp_swfurl)];
            set => Options.String[nameof (rtmp_swfurl)] = value;
        }

        /// <summary>
        /// URL to player swf file, compute hash/size automatically.
        /// </summary>
        [Description("URL to player swf file, compute hash/size automatically.")]
        public string rtmp_swfverify
        {
            // Decoding-only. Per its definition, the hash and size are computed from this URL, as
            // an alternative to setting rtmp_swfhash and rtmp_swfsize directly.
            get => Options.String[nameof (rtmp_swfverify)];
            // The key comes from nameof and must equal the "rtmp_swfverify" definition key.
            set => Options.String[nameof (rtmp_swfverify)] = value;
        }

        /// <summary>
        /// URL of the target stream. Defaults to proto://host[:port]/app.
        /// </summary>
        [Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
        public string rtmp_tcurl
        {
            get => Options.String[nameof (rtmp_tcurl)];
            // The key comes from nameof and must equal the "rtmp_tcurl" definition key.
            set => Options.String[nameof (rtmp_tcurl)] = value;
        }

        /// <summary>
        /// Listen for incoming rtmp connections
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? rtmp_listen { get => Options.Int[nameof (rtmp_listen)]; set => Options.Int[nameof (rtmp_listen)] = value; }

        /// <summary>
        /// Listen for incoming rtmp connections
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? listen { get => Options.Int[nameof (listen)]; set => Options.Int[nameof (listen)] = value; }

        /// <summary>
        /// Use TCP_NODELAY to disable Nagle's algorithm
        /// </summary>
        [Description("Use TCP_NODELAY to disable Nagle's algorithm")]
        [DefaultValue(0)]
        public int? tcp_nodelay { get => Options.Int[nameof (tcp_nodelay)]; set => Options.Int[nameof (tcp_nodelay)] = value; }

        /// <summary>
        /// Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1
        /// </summary>
        [Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
        [DefaultValue(-1)]
        public int? timeout { get => Options.Int[nameof (timeout)]; set => Options.Int[nameof (timeout)] = value; }
    }
}

/*
 * Declares one output protocol whose typed properties read and write a shared Options store by
 * option name, plus a static table of option definitions that every instance hands to its base
 * class. The static constructor builds that table once, before any instance constructor runs, so
 * the base always receives the filled collection. Each property key string must match a definition
 * name in the table. The property attributes repeat each definition's description and default, so
 * the two must be kept in step by hand.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    [Serializable]
    public sealed class rtmpte : OutputProtocolBase
    {
        /// <summary>
        /// Direction flags: ConstFlags1 marks options for both encoding and decoding, ConstFlags2
        /// encoding only (flush interval), and ConstFlags3 decoding only.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;
        private const string ConstKey = "rtmpte";
        /// <summary>
        /// The protocol gets no description text; null goes straight to the base constructor.
        /// </summary>
        private const string ConstDescription = null;
        /// <summary>
        /// A single empty whitelist array is shared by every instance.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList = new string[0];
        /// <summary>
        /// Assigned only in the static constructor, so it is already filled when the instance
        /// constructor passes it to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <inheritdoc />
        public rtmpte() :
            base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each property below is a typed view over Options, keyed by the same string used in the
        /// matching definition; a renamed key silently points at a different entry.
        /// </summary>
        [Description("Name of application to connect to on the RTMP server")]
        public string rtmp_app { get => Options.String["rtmp_app"]; set => Options.String["rtmp_app"] = value; }
        /// <summary>
        /// The definition gives this default of 3000 and declares a range of 0 to int.MaxValue.
        /// </summary>
        [Description("Set buffer time in milliseconds. The default is 3000.")]
        [DefaultValue(3000)]
        public int? rtmp_buffer { get => Options.Int["rtmp_buffer"]; set => Options.Int["rtmp_buffer"] = value; }
        [Description("Append arbitrary AMF data to the Connect message")]
        public string rtmp_conn { get => Options.String["rtmp_conn"]; set => Options.String["rtmp_conn"] = value; }
        [Description("Version of the Flash plugin used to run the SWF player.")]
        public string rtmp_flashver { get => Options.String["rtmp_flashver"]; set => Options.String["rtmp_flashver"] = value; }
        /// <summary>
        /// The only option whose definition uses the encoding-only flag.
        /// </summary>
        [Description("Number of packets flushed in the same request (RTMPT only).")]
        [DefaultValue(10)]
        public int? rtmp_flush_interval { get => Options.Int["rtmp_flush_interval"]; set => Options.Int["rtmp_flush_interval"] = value; }
        /// <summary>
        /// Stored as an int and cast both ways, so a null int yields a null enum, and an int with
        /// no named member, say 5, comes back unnamed because the definition's range is
        /// int.MinValue to int.MaxValue.
        /// </summary>
        [Description("Specify that the media is a live stream.")]
        [DefaultValue(-2)]
        public rtmp_liveEnum? rtmp_live { get => (rtmp_liveEnum?)Options.Int["rtmp_live"]; set => Options.Int["rtmp_live"] = (int?)value; }
        [Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
        public string rtmp_pageurl { get => Options.String["rtmp_pageurl"]; set => Options.String["rtmp_pageurl"] = value; }
        [Description("Stream identifier to play or to publish")]
        public string rtmp_playpath { get => Options.String["rtmp_playpath"]; set => Options.String["rtmp_playpath"] = value; }
        [Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
        public string rtmp_subscribe { get => Options.String["rtmp_subscribe"]; set => Options.String["rtmp_subscribe"] = value; }
        /// <summary>
        /// Typed as string but kept in the Binary store, unlike the other string options.
        /// </summary>
        [Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
        public string rtmp_swfhash { get => Options.Binary["rtmp_swfhash"]; set => Options.Binary["rtmp_swfhash"] = value; }
        /// <summary>
        /// The declared default of 0 matches the definition, whose range starts at 0.
        /// </summary>
        [Description("Size of the decompressed SWF file, required for SWFVerification.")]
        [DefaultValue(0)]
        public int? rtmp_swfsize { get => Options.Int["rtmp_swfsize"]; set => Options.Int["rtmp_swfsize"] = value; }
        [Description("URL of the SWF player. By default no value will be sent")]
        public string rtmp_swfurl { get => Options.String["rtmp_swfurl"]; set => Options.String["rtmp_swfurl"] = value; }
        [Description("URL to player swf file, compute hash/size automatically.")]
        public string rtmp_swfverify { get => Options.String["rtmp_swfverify"]; set => Options.String["rtmp_swfverify"] = value; }
        [Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
        public string rtmp_tcurl { get => Options.String["rtmp_tcurl"]; set => Options.String["rtmp_tcurl"] = value; }
        /// <summary>
        /// Shares its description with listen, but the two are separate keys with separate stored
        /// values.
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? rtmp_listen { get => Options.Int["rtmp_listen"]; set => Options.Int["rtmp_listen"] = value; }
        /// <summary>
        /// Separate from rtmp_listen despite the identical description; setting one does not change
        /// the other.
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? listen { get => Options.Int["listen"]; set => Options.Int["listen"] = value; }
        /// <summary>
        /// Its definition limits the range to 0 through 1, so it acts as an on/off switch.
        /// </summary>
        [Description("Use TCP_NODELAY to disable Nagle's algorithm")]
        [DefaultValue(0)]
        public int? tcp_nodelay { get => Options.Int["tcp_nodelay"]; set => Options.Int["tcp_nodelay"] = value; }
        /// <summary>
        /// Default -1, which the description treats as an infinite wait.
        /// </summary>
        [Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
        [DefaultValue(-1)]
        public int? timeout { get => Options.Int["timeout"]; set => Options.Int["timeout"] = value; }

        /// <summary>
        /// The member values -2, -1 and 0 must match the numbers registered in rtmpLiveValues,
        /// because the property converts between them by plain casts.
        /// </summary>
        public enum rtmp_liveEnum
        {
            /// <summary>
            /// Default for rtmp_live, matching the -2 given in both the attribute and the
            /// definition.
            /// </summary>
            [Description("Both")]
            any = -2,
            [Description("Live stream")]
            live = -1,
            [Description("Recorded stream")]
            recorded = 0
        }

        /// <summary>
        /// Runs once per type, before the first instance is created or OptionDefinitions is read.
        /// </summary>
        static rtmpte()
        {
            // Built first because the rtmp_live enum definition takes this collection as its
            // allowed values.
            var rtmpLiveValues = new EnumValueCollection();
            // Each entry pairs a number with a name and a short label, all flagged decoding-only
            // like the rtmp_live definition.
            rtmpLiveValues.Add(-2, "any", "both", ConstFlags3);
            rtmpLiveValues.Add(-1, "live", "live stream", ConstFlags3);
            rtmpLiveValues.Add(0, "recorded", "recorded stream", ConstFlags3);

            // One definition per property above, carrying the same key, description and default;
            // the order has no bearing on property lookup, which goes by key.
            var odc = new OptionDefCollection
            {
                new OptionDefString("rtmp_app", "Name of application to connect to on the RTMP server", flags: ConstFlags1),
                new OptionDefInt("rtmp_buffer", "Set buffer time in milliseconds. The default is 3000.", 3000, ConstFlags1, 0, int.MaxValue),
                new OptionDefString("rtmp_conn", "Append arbitrary AMF data to the Connect message", flags: ConstFlags1),
                new OptionDefString("rtmp_flashver", "Version of the Flash plugin used to run the SWF player.", flags: ConstFlags1),
                new OptionDefInt("rtmp_flush_interval", "Number of packets flushed in the same request (RTMPT only).", 10, ConstFlags2, 0, int.MaxValue),
                new OptionDefEnum("rtmp_live", "Specify that the media is a live stream.", -2, ConstFlags3, int.MinValue, int.MaxValue, null, rtmpLiveValues),
                new OptionDefString("rtmp_pageurl", "URL of the web page in which the media was embedded. By default no value will be sent.", flags: ConstFlags3),
                new OptionDefString("rtmp_playpath", "Stream identifier to play or to publish", flags: ConstFlags1),
                new OptionDefString("rtmp_subscribe", "Name of live stream to subscribe to. Defaults to rtmp_playpath.", flags: ConstFlags3),
                new OptionDefBinary("rtmp_swfhash", "SHA256 hash of the decompressed SWF file (32 bytes).", flags: ConstFlags3),
                new OptionDefInt("rtmp_swfsize", "Size of the decompressed SWF file, required for SWFVerification.", 0, ConstFlags3, 0, int.MaxValue),
                new OptionDefString("rtmp_swfurl", "URL of the SWF player. By default no value will be sent", flags: ConstFlags1),
                new OptionDefString("rtmp_swfverify", "URL to player swf file, compute hash/size automatically.", flags: ConstFlags3),
                new OptionDefString("rtmp_tcurl", "URL of the target stream. Defaults to proto://host[:port]/app.", flags: ConstFlags1),
                new OptionDefInt("rtmp_listen", "Listen for incoming rtmp connections", 0, ConstFlags3, int.MinValue, int.MaxValue),
                new OptionDefInt("listen", "Listen for incoming rtmp connections", 0, ConstFlags3, int.MinValue, int.MaxValue),
                new OptionDefInt("tcp_nodelay", "Use TCP_NODELAY to disable Nagle's algorithm", 0, ConstFlags1, 0, 1),
                new OptionDefInt("timeout", "Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1", -1, ConstFlags3, int.MinValue, int.MaxValue)
            };
            // Published only after the collection is fully populated.
            OptionDefinitions = odc;
        }
    }
}

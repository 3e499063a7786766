/*
 * Describes the rtmpte input protocol to the option model as a fixed table of named, typed
 * options, and exposes each option as a typed property. The static constructor builds the table
 * once into OptionDefinitions. Every instance passes that shared table, the protocol key, a null
 * description and an empty whitelist to InputProtocolBase. The properties hold no state of their
 * own: each reads and writes the base class's Options store under the same key string as its
 * definition, so the table and the properties must agree on names and kinds.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    /// All instance state lives in the base class, since every member declared here is const,
    /// static or a property over Options.
    /// </summary>
    [Serializable]
    public sealed class rtmpte : InputProtocolBase
    {
        /// <summary>
        /// Marks options for both decoding and encoding, such as rtmp_app, rtmp_buffer, rtmp_tcurl
        /// and tcp_nodelay.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;
        /// <summary>
        /// Encoding-only flag, carried in this table by rtmp_flush_interval alone.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        /// <summary>
        /// Decoding-only flag, used by rtmp_live and its enum values, rtmp_pageurl, rtmp_subscribe,
        /// the SWF hash, size and verify options, and the listen and timeout settings.
        /// </summary>
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;
        /// <summary>
        /// Protocol key handed to the base constructor, spelled the same as the class name.
        /// </summary>
        private const string ConstKey = "rtmpte";
        /// <summary>
        /// Both values go to the base constructor unchanged; the whitelist array is static, so
        /// every instance shares the same empty array.
        /// </summary>
        private const string ConstDescription = null;
        private static readonly string[] ConstDefaultWhiteList = new string[0];
        /// <summary>
        /// Assigned only in the static constructor, because a getter-only auto property can be set
        /// only there, so every instance receives this same collection object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }
        /// <summary>
        /// The runtime runs this before the first instance is created, so the instance constructor
        /// never passes a null OptionDefinitions to the base class.
        /// </summary>
        static rtmpte()
        {
            // Each entry gives a key, help text, default and flags, and the numeric kinds add a
            // min and max. For example, rtmp_buffer defaults to 3000 within 0 to 2147483647, while
            // tcp_nodelay is limited to 0 or 1.
            var defs = new OptionDefCollection
            {
                new OptionDefString("rtmp_app", "Name of application to connect to on the RTMP server", null, ConstFlags1),
                new OptionDefInt("rtmp_buffer", "Set buffer time in milliseconds. The default is 3000.", 3000, ConstFlags1, min: 0x0, max: 2147483647),
                new OptionDefString("rtmp_conn", "Append arbitrary AMF data to the Connect message", null, ConstFlags1),
                new OptionDefString("rtmp_flashver", "Version of the Flash plugin used to run the SWF player.", null, ConstFlags1),
                new OptionDefInt("rtmp_flush_interval", "Number of packets flushed in the same request (RTMPT only).", 10, ConstFlags2, min: 0x0, max: 2147483647),
                new OptionDefEnum("rtmp_live", "Specify that the media is a live stream.", -2, ConstFlags3, min: int.MinValue, max: int.MaxValue, values: new EnumValueCollection
                {
                    {-2, "any", "both", ConstFlags3},
                    {-1, "live", "live stream", ConstFlags3},
                    {0, "recorded", "recorded stream", ConstFlags3},
                }),
                new OptionDefString("rtmp_pageurl", "URL of the web page in which the media was embedded. By default no value will be sent.", null, ConstFlags3),
                new OptionDefString("rtmp_playpath", "Stream identifier to play or to publish", null, ConstFlags1),
                new OptionDefString("rtmp_subscribe", "Name of live stream to subscribe to. Defaults to rtmp_playpath.", null, ConstFlags3),
                new OptionDefBinary("rtmp_swfhash", "SHA256 hash of the decompressed SWF file (32 bytes).", null, ConstFlags3),
                new OptionDefInt("rtmp_swfsize", "Size of the decompressed SWF file, required for SWFVerification.", 0, ConstFlags3, min: 0x0, max: 2147483647),
                new OptionDefString("rtmp_swfurl", "URL of the SWF player. By default no value will be sent", null, ConstFlags1),
                new OptionDefString("rtmp_swfverify", "URL to player swf file, compute hash/size automatically.", null, ConstFlags3),
                new OptionDefString("rtmp_tcurl", "URL of the target stream. Defaults to proto://host[:port]/app.", null, ConstFlags1),
                new OptionDefInt("rtmp_listen", "Listen for incoming rtmp connections", 0, ConstFlags3, min: int.MinValue, max: int.MaxValue),
                new OptionDefInt("listen", "Listen for incoming rtmp connections", 0, ConstFlags3, min: int.MinValue, max: int.MaxValue),
                new OptionDefInt("tcp_nodelay", "Use TCP_NODELAY to disable Nagle's algorithm", 0, ConstFlags1, min: 0x0, max: 1),
                new OptionDefInt("timeout", "Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1", -1, ConstFlags3, min: int.MinValue, max: int.MaxValue),
            };

            // Published only after the initializer has added every entry, so the property never
            // exposes a partly filled table.
            OptionDefinitions = defs;
        }

        /// <summary>
        /// Reuses the shared table instead of building definitions for each instance.
        /// </summary>
        public rtmpte()
            : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        #region Properties

        [Description("Name of application to connect to on the RTMP server")]
        public string rtmp_app { get { return Options.String["rtmp_app"]; } set { Options.String["rtmp_app"] = value; } }

        /// <summary>
        /// The DefaultValue attributes repeat the defaults in the definition table, here 3000.
        /// Changing one without the other makes the two disagree.
        /// </summary>
        [Description("Set buffer time in milliseconds. The default is 3000.")]
        [DefaultValue(3000)]
        public int? rtmp_buffer { get { return Options.Int["rtmp_buffer"]; } set { Options.Int["rtmp_buffer"] = value; } }

        [Description("Append arbitrary AMF data to the Connect message")]
        public string rtmp_conn { get { return Options.String["rtmp_conn"]; } set { Options.String["rtmp_conn"] = value; } }

        [Description("Version of the Flash plugin used to run the SWF player.")]
        public string rtmp_flashver { get { return Options.String["rtmp_flashver"]; } set { Options.String["rtmp_flashver"] = value; } }

        [Description("Number of packets flushed in the same request (RTMPT only).")]
        [DefaultValue(10)]
        public int? rtmp_flush_interval { get { return Options.Int["rtmp_flush_interval"]; } set { Options.Int["rtmp_flush_interval"] = value; } }

        /// <summary>
        /// Stored in the Int store as a number. Setting rtmp_liveEnum.live writes -1, and reading
        /// -1 casts back to live. A null value stays null through both nullable casts.
        /// </summary>
        [Description("Specify that the media is a live stream.")]
        [DefaultValue(-2)]
        public rtmp_liveEnum? rtmp_live { get { return (rtmp_liveEnum?)Options.Int["rtmp_live"]; } set { Options.Int["rtmp_live"] = (int?)value; } }

        [Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
        public string rtmp_pageurl { get { return Options.String["rtmp_pageurl"]; } set { Options.String["rtmp_pageurl"] = value; } }

        [Description("Stream identifier to play or to publish")]
        public string rtmp_playpath { get { return Options.String["rtmp_playpath"]; } set { Options.String["rtmp_playpath"] = value; } }

        [Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
        public string rtmp_subscribe { get { return Options.String["rtmp_subscribe"]; } set { Options.String["rtmp_subscribe"] = value; } }

        /// <summary>
        /// The definition is binary, but the property reads and writes a string through the Binary
        /// store. It has no DefaultValue attribute because its default in the table is null.
        /// </summary>
        [Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
        public string rtmp_swfhash { get { return Options.Binary["rtmp_swfhash"]; } set { Options.Binary["rtmp_swfhash"] = value; } }

        [Description("Size of the decompressed SWF file, required for SWFVerification.")]
        [DefaultValue(0)]
        public int? rtmp_swfsize { get { return Options.Int["rtmp_swfsize"]; } set { Options.Int["rtmp_swfsize"] = value; } }

        [Description("URL of the SWF player. By default no value will be sent")]
        public string rtmp_swfurl { get { return Options.String["rtmp_swfurl"]; } set { Options.String["rtmp_swfurl"] = value; } }

        [Description("URL to player swf file, compute hash/size automatically.")]
        public string rtmp_swfverify { get { return Options.String["rtmp_swfverify"]; } set { Options.String["rtmp_swfverify"] = value; } }

        [Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
        public string rtmp_tcurl { get { return Options.String["rtmp_tcurl"]; } set { Options.String["rtmp_tcurl"] = value; } }

        /// <summary>
        /// rtmp_listen and listen are separate keys with the same help text and a default of 0, and
        /// each property touches only its own entry.
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? rtmp_listen { get { return Options.Int["rtmp_listen"]; } set { Options.Int["rtmp_listen"] = value; } }

        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? listen { get { return Options.Int["listen"]; } set { Options.Int["listen"] = value; } }

        /// <summary>
        /// The table allows only 0 or 1 here, and the default is 0.
        /// </summary>
        [Description("Use TCP_NODELAY to disable Nagle's algorithm")]
        [DefaultValue(0)]
        public int? tcp_nodelay { get { return Options.Int["tcp_nodelay"]; } set { Options.Int["tcp_nodelay"] = value; } }

        /// <summary>
        /// The default of -1 matches the table, whose range for this key includes negative values.
        /// </summary>
        [Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
        [DefaultValue(-1)]
        public int? timeout { get { return Options.Int["timeout"]; } set { Options.Int["timeout"] = value; } }

        /// <summary>
        /// Names and numbers mirror the rtmp_live entries -2, -1 and 0 in the definition table. A
        /// new value must be added in both places, or the cast in rtmp_live yields an unnamed
        /// number.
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
        #endregion
    }
}

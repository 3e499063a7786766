/*
 * Describes the rtmpe input protocol as a set of typed options on top of the base protocol class.
 * The static constructor builds one shared OptionDefCollection that gives each option its name,
 * help text, default, direction flags and allowed range. The instance constructor hands that
 * collection to InputProtocolBase along with the key and a default whitelist. Each public property
 * then reads or writes one entry in the inherited Options store through its String, Int or Binary
 * indexer, keyed by the same name string as its definition.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
using System.Text;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class rtmpe : InputProtocolBase
    {

        /// <summary>
        /// Flag sets reused by the definitions: the first marks an option for both decoding and
        /// encoding, the second for encoding only, and the third for decoding only.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;
        const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;

        private const string ConstKey = "rtmpe";
        /// <summary>
        /// The protocol is registered with no description, and the default whitelist below is an
        /// empty array rather than null.
        /// </summary>
        private const string ConstDescription = null;
        private static readonly string[] ConstDefaultWhiteList = new string[0];

        /// <summary>
        /// C# runs the static constructor before the first instance is created, so
        /// OptionDefinitions is already filled when it is passed to the base, and every instance
        /// passes that same collection object.
        /// </summary>
        public rtmpe() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

/// <summary>
/// Has only a getter, so it can be assigned only in the static constructor, which is where all of
/// this protocol's option definitions are set.
/// </summary>
public static OptionDefCollection OptionDefinitions
{
    get;
}

        /// <summary>
        /// Each entry gives the name, help text, default and flags, and integer entries also give a
        /// minimum and maximum. For example, rtmp_buffer defaults to 3000 within 0 to int.MaxValue,
        /// and tcp_nodelay is limited to 0 or 1. The names here must match the indexer keys that
        /// the properties below use.
        /// </summary>
        static rtmpe()
        {
            // static load
            var vOptionDefinitions = new OptionDefCollection
            {
                new OptionDefString("rtmp_app", "Name of application to connect to on the RTMP server", null, ConstFlags1),
                new OptionDefInt("rtmp_buffer", "Set buffer time in milliseconds. The default is 3000.", 3000, ConstFlags1, 0, int.MaxValue),
                new OptionDefString("rtmp_conn", "Append arbitrary AMF data to the Connect message", null, ConstFlags1),
                new OptionDefString("rtmp_flashver", "Version of the Flash plugin used to run the SWF player.", null, ConstFlags1),
                new OptionDefInt("rtmp_flush_interval", "Number of packets flushed in the same request (RTMPT only).", 10, ConstFlags2, 0, int.MaxValue),
                new OptionDefEnum("rtmp_live", "Specify that the media is a live stream.", -2, ConstFlags3, int.MinValue, int.MaxValue, null,
                    new EnumValueCollection
                    {
                               { -2, "any", "both", AvOptionFlags.Decoding }, { -1, "live", "live stream", AvOptionFlags.Decoding }, { 0, "recorded", "recorded stream", AvOptionFlags.Decoding }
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

            // Publishes the finished collection, which the instance constructor then reads from
            // here.
            OptionDefinitions = vOptionDefinitions;
        }

        [Description("Name of application to connect to on the RTMP server")]
        public String rtmp_app
        {
            // Reads and writes the string entry keyed by the option name, and that key must stay
            // equal to the definition's name.
            get => Options.String["rtmp_app"];
            set => Options.String["rtmp_app"] = value;
        }

        /// <summary>
        /// The DefaultValue attributes repeat the defaults given in the definitions (3000 here), so
        /// changing a default means changing both places.
        /// </summary>
        [DefaultValue(3000)]
        [Description("Set buffer time in milliseconds. The default is 3000.")]
        public Int32? rtmp_buffer
        {
            get => Options.Int["rtmp_buffer"];
            set => Options.Int["rtmp_buffer"] = value;
        }

        [Description("Append arbitrary AMF data to the Connect message")]
        public String rtmp_conn
        {
            get => Options.String["rtmp_conn"];
            set => Options.String["rtmp_conn"] = value;
        }

        [Description("Version of the Flash plugin used to run the SWF player.")]
        public String rtmp_flashver
        {
            get => Options.String["rtmp_flashver"];
            set => Options.String["rtmp_flashver"] = value;
        }

        /// <summary>
        /// This is the only option here that is defined with the encoding-only flag set.
        /// </summary>
        [DefaultValue(10)]
        [Description("Number of packets flushed in the same request (RTMPT only).")]
        public Int32? rtmp_flush_interval
        {
            get => Options.Int["rtmp_flush_interval"];
            set => Options.Int["rtmp_flush_interval"] = value;
        }

        /// <summary>
        /// Member values equal the integers in the rtmp_live EnumValueCollection: any is -2, live
        /// is -1 and recorded is 0.
        /// </summary>
        public enum rtmp_liveEnum
        {
            [Description("Both")]
            any = -2,
            [Description("Live stream")]
            live = -1,
            [Description("Recorded stream")]
            recorded = 0
        }
        [DefaultValue(-2)]
        [Description("Specify that the media is a live stream.")]
        public rtmp_liveEnum? rtmp_live
        {
            // The stored value is a plain nullable int, and the property casts it in both
            // directions. Setting live stores -1, and reading casts back without checking, so a
            // stored 5 comes back as an rtmp_liveEnum value with no named member.
            get => (rtmp_liveEnum?) Options.Int["rtmp_live"];
            set => Options.Int["rtmp_live"] = (Int32?) value;
        }

        [Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
        public String rtmp_pageurl
        {
            get => Options.String["rtmp_pageurl"];
            set => Options.String["rtmp_pageurl"] = value;
        }

        [Description("Stream identifier to play or to publish")]
        public String rtmp_playpath
        {
            get => Options.String["rtmp_playpath"];
            set => Options.String["rtmp_playpath"] = value;
        }

        [Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
        public String rtmp_subscribe
        {
            get => Options.String["rtmp_subscribe"];
            set => Options.String["rtmp_subscribe"] = value;
        }

        [Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
        public String rtmp_swfhash
        {
            // Uses the Binary view of Options to match the OptionDefBinary definition, although
            // the property itself is typed as a string.
            get => Options.Binary["rtmp_swfhash"];
            set => Options.Binary["rtmp_swfhash"] = value;
        }

        [DefaultValue(0)]
        [Description("Size of the decompressed SWF file, required for SWFVerification.")]
        public Int32? rtmp_swfsize
        {
            get => Options.Int["rtmp_swfsize"];
            set => Options.Int["rtmp_swfsize"] = value;
        }

        [Description("URL of the SWF player. By default no value will be sent")]
        public String rtmp_swfurl
        {
            get => Options.String["rtmp_swfurl"];
            set => Options.String["rtmp_swfurl"] = value;
        }

        [Description("URL to player swf file, compute hash/size automatically.")]
        public String rtmp_swfverify
        {
            get => Options.String["rtmp_swfverify"];
            set => Options.String["rtmp_swfverify"] = value;
        }

        [Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
        public String rtmp_tcurl
        {
            get => Options.String["rtmp_tcurl"];
            set => Options.String["rtmp_tcurl"] = value;
        }

        [DefaultValue(0)]
        [Description("Listen for incoming rtmp connections")]
        public Int32? rtmp_listen
        {
            get => Options.Int["rtmp_listen"];
            set => Options.Int["rtmp_listen"] = value;
        }

        /// <summary>
        /// rtmp_listen and listen are separate entries with the same description and default of 0,
        /// and each one is stored under its own key.
        /// </summary>
        [DefaultValue(0)]
        [Description("Listen for incoming rtmp connections")]
        public Int32? listen
        {
            get => Options.Int["listen"];
            set => Options.Int["listen"] = value;
        }

        /// <summary>
        /// The definition limits this to 0 or 1 and sets the default to 0.
        /// </summary>
        [DefaultValue(0)]
        [Description("Use TCP_NODELAY to disable Nagle's algorithm")]
        public Int32? tcp_nodelay
        {
            get => Options.Int["tcp_nodelay"];
            set => Options.Int["tcp_nodelay"] = value;
        }

        /// <summary>
        /// The default of -1 matches the definition, whose range spans all of int, so its minimum
        /// and maximum place no bound on this value.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
        public Int32? timeout
        {
            get => Options.Int["timeout"];
            set => Options.Int["timeout"] = value;
        }
    }

}

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Protocols;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Class http
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Protocols.OutputProtocolBase" />
    [Serializable]
    public sealed class http
          : OutputProtocolBase
    {
        /// <summary>
        /// The option constant flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.Decoding;

        /// <summary>
        /// The option constant flags2
        /// </summary>
        private const AvOptionFlags ConstFlags2 =
            AvOptionFlags.Encoding;

        /// <summary>
        /// The option constant flags3
        /// </summary>
        private const AvOptionFlags ConstFlags3 =
            ConstFlags2 |
            ConstFlags1;

        /// <summary>
        /// The option key
        /// </summary>
        private const string ConstKey =
            "http";

        /// <summary>
        /// The option description
        /// </summary>
        private const String ConstDescription =
            null;

        /// <summary>
        /// The option default white list
        /// </summary>
        private static readonly String[] ConstDefaultWhiteList =
        {
            "http",
            "https",
            "tls",
            "rtp",
            "tcp",
            "udp",
            "crypto",
            "httpproxy",
            "data"
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="http"/> class.
        /// </summary>
        public http() :
                    base(ConstKey, ConstDescription, ConstDefaultWhiteList,
                      OptionDefinitions)
        { }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions
        {
            // Assigned only in the static constructor below. A static constructor completes before
            // any instance constructor runs, so the base constructor always receives the filled
            // collection, and every instance shares that one collection.
            get;
        }

        /// <summary>
        /// Builds the option table once for the type. ConstFlags1 marks an option as decoding-only,
        /// ConstFlags2 as encoding-only and ConstFlags3 as both. So chunked_post, send_expect_100,
        /// resource and reply_code are encoding-only, while user_agent, referer, cookies, offset
        /// and the reconnect options are decoding-only.
        /// </summary>
        static http()
        {
            // Each typed property below reads and writes through the same key string used in these
            // entries, so renaming an entry means renaming the property's key as well. seekable
            // and send_expect_100 default to default(bool?) with the text "auto", so null is their
            // default rather than true or false.
            OptionDefinitions =
          new OptionDefCollection()
          {
                new OptionDefBool("seekable",
                    "control seekability of connection", default(bool?), "auto",
                    ConstFlags1),
                new OptionDefBool("chunked_post",
                    "use chunked transfer-encoding for posts", true, "True",
                    ConstFlags2),
                new OptionDefString("http_proxy",
                    "set HTTP proxy to tunnel through", null, ConstFlags3),
                new OptionDefString("headers",
                    "set custom HTTP headers, can override built in default headers", null, ConstFlags3),
                new OptionDefString("content_type",
                    "set a specific content type for the POST messages", null, ConstFlags3),
                new OptionDefString("user_agent",
                    "override User-Agent header", null, ConstFlags1),
                new OptionDefString("referer",
                    "override referer header", null, ConstFlags1),
                new OptionDefBool("multiple_requests",
                    "use persistent connections", false, "False", ConstFlags3),
                new OptionDefBinary("post_data",
                    "set custom HTTP post data", null, ConstFlags3),
                new OptionDefString("cookies",
                    "set cookies to be sent in applicable future requests, use newline delimited Set-Cookie HTTP field value syntax", null, ConstFlags1),
                new OptionDefBool("icy", "request ICY metadata",
                    true, "True", ConstFlags1),
              new OptionDefEnum("auth_type", "HTTP authentication type", 0, ConstFlags3, 0, 1, null,
                  new EnumValueCollection {
                        { 0, "none",      "No auth method set, autodetect",  ConstFlags3 },
                        { 1, "basic",      "HTTP basic authentication",  ConstFlags3 }
                  }),
                new OptionDefBool("send_expect_100", "Force sending an Expect: 100-continue header for POST",
                    default(bool?), "auto",
                    ConstFlags2),
                new OptionDefString("location",
                    "The actual location of the data received", null, ConstFlags3),
                new OptionDefInt64("offset",
                    "initial byte offset", 0, ConstFlags1, 0L, long.MaxValue),
                new OptionDefInt64("end_offset",
                    "try to limit the request to bytes preceding this offset", 0, ConstFlags1, 0L, long.MaxValue),
                new OptionDefString("method",
                    "Override the HTTP method or set the expected HTTP method from a client", null, ConstFlags3),
                new OptionDefBool("reconnect",
                    "auto reconnect after disconnect before EOF", false,
                    "False", ConstFlags1),
                new OptionDefBool("reconnect_at_eof",
                    "auto reconnect at EOF", false, "False", ConstFlags1),
                new OptionDefBool("reconnect_on_network_error",
                    "auto reconnect in case of tcp/tls error during connect", false, "False", ConstFlags1),
                new OptionDefString("reconnect_on_http_error",
                    "list of http status codes to reconnect on", null,  ConstFlags1),
                new OptionDefBool("reconnect_streamed",
                    "auto reconnect streamed / non seekable streams", false, "False", ConstFlags1),
                new OptionDefInt("reconnect_delay_max",
                    "max reconnect delay in seconds after which to give up",
                    120, ConstFlags1, 0, 4294),
                new OptionDefInt("listen",
                    "listen on HTTP", 0, ConstFlags3, 0, 2),
                new OptionDefString("resource",
                        "The resource requested by a client", null, ConstFlags2),
                new OptionDefInt("reply_code",
                        "The http status code to return to a client", 200, ConstFlags2, int.MinValue, 599),
                new OptionDefInt("short_seek_size",
                        "Threshold to favor readahead over seek.", 0, ConstFlags1, 0, int.MaxValue),
                new OptionDefBool("cache_redirect",
                        "Save redirected URL for subsequent seek operations",
                        true, "True", ConstFlags1)
          };
        }

        /// <summary>
        /// Member order fixes the integers: none is 0 and basic is 1, matching the values in the
        /// auth_type definition's EnumValueCollection and its 0 to 1 range. Reordering or inserting
        /// members would change what the stored integer means.
        /// </summary>
        public enum auth_typeEnum
        {
            /// <summary>
            /// Kept identical to the help text of value 0 in the definition.
            /// </summary>
            [Description("No auth method set, autodetect")]
            none,
            /// <summary>
            /// Kept identical to the help text of value 1 in the definition.
            /// </summary>
            [Description("HTTP basic authentication")]
            basic,
        }

        /// <summary>
        /// Gets or sets a key whether seekable or not.
        /// </summary>
        [Description("Control seekability of connection")]
        [DefaultValue(null)]
        public Boolean? seekable
        {
            // Null matches the definition's "auto" default, so it is a real setting and not merely
            // an empty one.
            get { return Options.Bool["seekable"]; }
            set { Options.Bool["seekable"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether chunked post or not.
        /// </summary>
        [Description("Use chunked transfer-encoding for posts")]
        [DefaultValue(true)]
        public Boolean? chunked_post
        {
            // Encoding-only option, defaulting to true.
            get { return Options.Bool["chunked_post"]; }
            set { Options.Bool["chunked_post"] = value; }
        }
        /// <summary>
        /// Gets or sets a key whether http proxy or not.
        /// </summary>
        [Description("Set HTTP proxy to tunnel through")]
        public String http_proxy
        {
            // Flagged for both encoding and decoding, unlike user_agent and referer.
            get { return Options.String["http_proxy"]; }
            set { Options.String["http_proxy"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether headers or not.
        /// </summary>
        [Description("Set custom HTTP headers, can override built in default headers")]
        public String headers
        {
            get { return Options.String["headers"]; }
            set { Options.String["headers"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether content_type or not.
        /// </summary>
        [Description("Set a specific content type for the POST messages")]
        public String content_type
        {
            get { return Options.String["content_type"]; }
            set { Options.String["content_type"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether user_agent or not.
        /// </summary>
        [Description("Override User-Agent header")]
        [DefaultValue(null)]
        public String user_agent
        {
            // Decoding-only, like referer and cookies.
            get { return Options.String["user_agent"]; }
            set { Options.String["user_agent"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether referer or not.
        /// </summary>
        [Description("Override referer header")]
        public String referer
        {
            get { return Options.String["referer"]; }
            set { Options.String["referer"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether multiple_requests or not.
        /// </summary>
        [Description("Use persistent connections")]
        [DefaultValue(false)]
        public Boolean? multiple_requests
        {
            get { return Options.Bool["multiple_requests"]; }
            set { Options.Bool["multiple_requests"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether post_data or not.
        /// </summary>
        [Description("Set custom HTTP post data")]
        public String post_data
        {
            // Exposed as a string but stored through the Binary accessor, because the definition
            // is an OptionDefBinary and not an OptionDefString.
            get { return Options.Binary["post_data"]; }
            set { Options.Binary["post_data"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether cookies or not.
        /// </summary>
        [Description("Set cookies to be sent in applicable future requests, use newline delimited Set-Cookie HTTP field value syntax")]
        public String cookies
        {
            // Per the definition text, the value is newline-delimited Set-Cookie field values.
            get { return Options.String["cookies"]; }
            set { Options.String["cookies"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether icy or not.
        /// </summary>
        [Description("Request ICY metadata")]
        [DefaultValue(true)]
        public Boolean? icy
        {
            get { return Options.Bool["icy"]; }
            set { Options.Bool["icy"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether auth_type or not.
        /// </summary>
        [Description("HTTP authentication type")]
        [DefaultValue(0)]
        public auth_typeEnum? auth_type
        {
            // An enum cast does not check range: null stays null, and a stored integer outside 0
            // to 1 comes back as an unnamed auth_typeEnum value without an error.
            get { return (auth_typeEnum?)Options.Int["auth_type"]; }
            // Null passes through the cast unchanged. A non-null value stores the enum's
            // underlying integer.
            set { Options.Int["auth_type"] = (Int32?)value; }
        }

        /// <summary>
        /// Gets or sets a key whether send_expect_100 or not.
        /// </summary>
        [Description("Force sending an Expect: 100-continue header for POST")]
        [DefaultValue(null)]
        public Boolean? send_expect_100
        {
            // Encoding-only tri-state. Null is the "auto" default.
            get { return Options.Bool["send_expect_100"]; }
            set { Options.Bool["send_expect_100"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether location or not.
        /// </summary>
        [Description("The actual location of the data received")]
        public String location
        {
            get { return Options.String["location"]; }
            set { Options.String["location"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether offset or not.
        /// </summary>
        [Description("Initial byte offset")]
        [DefaultValue(0)]
        public Int64? offset
        {
            // Definition range is 0 to long.MaxValue with a default of 0, so negative offsets fall
            // outside it.
            get { return Options.Int64["offset"]; }
            set { Options.Int64["offset"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether end_offset or not.
        /// </summary>
        [Description("Try to limit the request to bytes preceding this offset")]
        [DefaultValue(0)]
        public Int64? end_offset
        {
            // Same 0 to long.MaxValue range as offset, with a default of 0.
            get { return Options.Int64["end_offset"]; }
            set { Options.Int64["end_offset"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether method or not.
        /// </summary>
        [Description("Override the HTTP method or set the expected HTTP method from a client")]
        public String method
        {
            get { return Options.String["method"]; }
            set { Options.String["method"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether reconnect or not.
        /// </summary>
        [Description("Auto reconnect after disconnect before EOF")]
        [DefaultValue(false)]
        public Boolean? reconnect
        {
            get { return Options.Bool["reconnect"]; }
            set { Options.Bool["reconnect"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether reconnect_at_eof or not.
        /// </summary>
        [Description("Auto reconnect at EOF")]
        [DefaultValue(false)]
        public Boolean? reconnect_at_eof
        {
            get { return Options.Bool["reconnect_at_eof"]; }
            set { Options.Bool["reconnect_at_eof"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether reconnect_on_network_error or not.
        /// </summary>
        [Description("Auto reconnect in case of tcp/tls error during connect")]
        [DefaultValue(false)]
        public Boolean? reconnect_on_network_error
        {
            get { return Options.Bool["reconnect_on_network_error"]; }
            set { Options.Bool["reconnect_on_network_error"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether reconnect_on_http_error or not.
        /// </summary>
        [Description("List of http status codes to reconnect on")]
        public String reconnect_on_http_error
        {
            // A plain string that holds the list; this class does not parse or check the status
            // codes.
            get { return Options.String["reconnect_on_http_error"]; }
            set { Options.String["reconnect_on_http_error"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether reconnect_streamed or not.
        /// </summary>
        [Description("Auto reconnect streamed / non seekable streams")]
        [DefaultValue(false)]
        public Boolean? reconnect_streamed
        {
            get { return Options.Bool["reconnect_streamed"]; }
            set { Options.Bool["reconnect_streamed"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether reconnect_delay_max or not.
        /// </summary>
        [Description("Max reconnect delay in seconds after which to give up")]
        [DefaultValue(120)]
        public Int32? reconnect_delay_max
        {
            // Seconds. The definition allows 0 to 4294 and defaults to 120.
            get { return Options.Int["reconnect_delay_max"]; }
            set { Options.Int["reconnect_delay_max"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether listen or not.
        /// </summary>
        [Description("Listen on HTTP")]
        [DefaultValue(0)]
        public Int32? listen
        {
            // An integer mode rather than a flag: the definition allows 0, 1 or 2 and defaults to
            // 0.
            get { return Options.Int["listen"]; }
            set { Options.Int["listen"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether resource or not.
        /// </summary>
        [Description("The resource requested by a client")]
        public String resource
        {
            // Encoding-only, like reply_code.
            get { return Options.String["resource"]; }
            set { Options.String["resource"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether reply_code or not.
        /// </summary>
        [Description("The http status code to return to a client")]
        [DefaultValue(200)]
        public Int32? reply_code
        {
            // The definition allows int.MinValue up to 599 and defaults to 200, so only the upper
            // bound limits the value.
            get { return Options.Int["reply_code"]; }
            set { Options.Int["reply_code"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether short_seek_size or not.
        /// </summary>
        [Description("Threshold to favor readahead over seek.")]
        [DefaultValue(0)]
        public Int32? short_seek_size
        {
            // The definition allows 0 to int.MaxValue and defaults to 0.
            get { return Options.Int["short_seek_size"]; }
            set { Options.Int["short_seek_size"] = value; }
        }

        /// <summary>
        /// Gets or sets a key whether cache_redirect or not.
        /// </summary>
        [Description("Save redirected URL for subsequent seek operations")]
        [DefaultValue(true)]
        public Boolean? cache_redirect
        {
            // Decoding-only option, defaulting to true.
            get { return Options.Bool["cache_redirect"]; }
            set { Options.Bool["cache_redirect"] = value; }
        }
    }
}

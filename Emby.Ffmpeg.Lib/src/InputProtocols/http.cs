/*
 * Describes the http input protocol to the options model: a key, a default protocol whitelist and
 * a static table of option definitions, all handed to InputProtocolBase by the constructor. Each
 * public property is a typed view over the base class Options store. The property reads and writes
 * the sub-store that matches its definition type (Bool, String, Int, Int64 or Binary), keyed by
 * nameof. Because of this, a property name, its definition key and its store kind must stay in
 * step, or the property and the table refer to different entries.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    [Serializable]
    public sealed class http : InputProtocolBase
    {
        #region Private fields, Constructors
        /// <summary>
        /// Flag shorthands used in the table: ConstFlags1 marks decoding-only options, ConstFlags2
        /// encoding-only, and ConstFlags3 both directions.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        private const string ConstKey = "http";
        /// <summary>
        /// default for a string constant is null, so the base receives a null description.
        /// </summary>
        private const string ConstDescription = default;
        /// <summary>
        /// The list starts with this protocol's own key through ConstKey, followed by the protocol
        /// keys the base receives as its default whitelist.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList = [ConstKey, "https", "tls", "rtp", "tcp", "udp", "crypto", "httpproxy", "data"];
        /// <summary>
        /// Static members are initialised before the first instance is built, so OptionDefinitions
        /// and the whitelist are already populated when this constructor passes them to the base.
        /// Every instance shares the same definition collection.
        /// </summary>
        public http() : base(key: ConstKey, description: ConstDescription, defaultWhiteList:  ConstDefaultWhiteList, optionDefinitions: OptionDefinitions) { }

        /// <summary>
        /// Each entry's key must equal the nameof of the property that reads it. The flags say
        /// which direction an option applies to, and min/max bound numeric and enum values. For
        /// example, reconnect_delay_max allows 0 to 4294 with 120 as the default, and offset and
        /// end_offset allow 0 to long.MaxValue. The seekable and send_expect_100 entries pass
        /// default with the text "auto", matching the null DefaultValue on their properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
        [
            new OptionDefBool(key: "seekable", description: "control seekability of connection", defaultValue: default, defaultValueText: "auto", flags: ConstFlags1),
            new OptionDefBool(key: "chunked_post", description: "use chunked transfer-encoding for posts", defaultValue: true, defaultValueText: bool.TrueString, flags: ConstFlags2),
            new OptionDefString(key: "http_proxy", description: "set HTTP proxy to tunnel through", defaultValue: default, flags: ConstFlags3, defaultValueText: default),
            new OptionDefString(key: "headers", description: "set custom HTTP headers, can override built in default headers", defaultValue: default, defaultValueText: default, flags: ConstFlags3),
            new OptionDefString(key: "content_type", description: "set a specific content type for the POST messages", defaultValue: default, defaultValueText: default, flags: ConstFlags3),
            new OptionDefString(key: "user_agent", description: "override User-Agent header", defaultValue: default, defaultValueText: default, flags: AvOptionFlags.Decoding),
            new OptionDefString(key: "referer", description: "override referer header", defaultValue: default, defaultValueText: default, flags: AvOptionFlags.Decoding),
            new OptionDefBool(key: "multiple_requests", description: "use persistent connections", defaultValue: false, defaultValueText: bool.FalseString, flags: ConstFlags3),
            new OptionDefBinary(key: "post_data", description: "set custom HTTP post data", defaultValue: default, flags: ConstFlags3, defaultValueText: default),
            new OptionDefString(key: "cookies", description: "set cookies to be sent in applicable future requests, use newline delimited Set-Cookie HTTP field value syntax", defaultValue: default, defaultValueText: default, flags: AvOptionFlags.Decoding),
            new OptionDefBool(key: "icy", description: "request ICY metadata", defaultValue: true, defaultValueText: bool.TrueString, flags: ConstFlags1),
            new OptionDefEnum(key: "auth_type", description: "HTTP authentication type", defaultValue: (int)auth_typeEnum.none, flags: ConstFlags3, min: 0, max: 1, defaultValueText: default, values: new()
            {
                { (int)auth_typeEnum.none, "none", "No auth method set, autodetect", ConstFlags3 },
                { (int)auth_typeEnum.basic, "basic", "HTTP basic authentication", ConstFlags3 }
            }),
            new OptionDefBool(key: "send_expect_100", description: "Force sending an Expect: 100-continue header for POST", defaultValue: default, defaultValueText: "auto", flags: ConstFlags2),
            new OptionDefString("location", "The actual location of the data received", default(string), flags: ConstFlags3),
            new OptionDefInt64("offset", "initial byte offset", 0, flags: AvOptionFlags.Decoding, min:0, max:long.MaxValue),
            new OptionDefInt64("end_offset", "try to limit the request to bytes preceding this offset", 0, flags: AvOptionFlags.Decoding, min:0, max:long.MaxValue),
            new OptionDefString(key: "method", description: "Override the HTTP method or set the expected HTTP method from a client", defaultValue: default, defaultValueText: default, flags: ConstFlags3),
            new OptionDefBool(key: "reconnect", description: "auto reconnect after disconnect before EOF", defaultValue: false, defaultValueText: bool.FalseString, flags: AvOptionFlags.Decoding),
            new OptionDefBool(key: "reconnect_at_eof", description: "auto reconnect at EOF", defaultValue: false, defaultValueText: bool.FalseString, flags: AvOptionFlags.Decoding),
            new OptionDefBool(key: "reconnect_on_network_error", description: "auto reconnect in case of tcp/tls error during connect", defaultValue: false, defaultValueText: bool.FalseString, flags: AvOptionFlags.Decoding),
            new OptionDefString(key: "reconnect_on_http_error", description: "list of http status codes to reconnect on", defaultValue: default, defaultValueText: default, flags: AvOptionFlags.Decoding),
            new OptionDefBool(key: "reconnect_streamed", description: "auto reconnect streamed / non seekable streams", defaultValue: false, defaultValueText: bool.FalseString, flags: AvOptionFlags.Decoding),
            new OptionDefInt(key: "reconnect_delay_max", description: "max reconnect delay in seconds after which to give up", defaultValue: 120, flags: AvOptionFlags.Decoding, min: 0, max: 4294),
            new OptionDefInt(key: "listen", description: "listen on HTTP", defaultValue: 0, flags: ConstFlags3, min: 0, max: 2),
            new OptionDefString(key: "resource", description: "The resource requested by a client", defaultValue: default, flags: AvOptionFlags.Encoding, defaultValueText: default),
            new OptionDefInt(key: "reply_code", description: "The http status code to return to a client", defaultValue: 200, flags: AvOptionFlags.Encoding, min: int.MinValue, max: 599),
            new OptionDefInt(key: "short_seek_size", description: "Threshold to favor readahead over seek.", defaultValue: 0, flags: AvOptionFlags.Decoding, min:0, max: int.MaxValue),
            new OptionDefBool(key: "cache_redirect", description: "Save redirected URL for subsequent seek operations", defaultValue: true, defaultValueText: bool.TrueString, flags: AvOptionFlags.Decoding),
        ];

        #endregion

        #region Public Properties Options

        /// <summary>
        /// A null value, the attribute default, leaves seekability unset; the definition shows this
        /// as "auto".
        /// </summary>
        [DefaultValue(null)]
        [Description("Control seekability of connection")]
        public bool? seekable
        {
            // Every getter and setter below follows this pattern: index the typed store by
            // nameof(property), so renaming a property also changes the key it reads.
            get { return this.Options.Bool[nameof(seekable)]; }
            set { this.Options.Bool[nameof(seekable)] = value; }
        }

        /// <summary>
        /// The [DefaultValue] attributes repeat the table defaults, so a change in one place must
        /// be made in the other too.
        /// </summary>
        [DefaultValue(true)]
        [Description("Use chunked transfer-encoding for posts")]
        public bool? chunked_post
        {
            get { return this.Options.Bool[nameof(chunked_post)]; }
            set { this.Options.Bool[nameof(chunked_post)] = value; }
        }

        /// <summary>
        /// Properties without a [DefaultValue] attribute correspond to definitions whose default is
        /// left as default.
        /// </summary>
        [Description("Set HTTP proxy to tunnel through")]
        public string? http_proxy
        {
            get { return this.Options.String[nameof(http_proxy)]; }
            set { this.Options.String[nameof(http_proxy)] = value; }
        }

        [Description("Set custom HTTP headers, can override built in default headers")]
        public string? headers
        {
            get { return this.Options.String[nameof(headers)]; }
            set { this.Options.String[nameof(headers)] = value; }
        }

        [Description("Set a specific content type for the POST messages")]
        public string? content_type
        {
            get { return this.Options.String[nameof(content_type)]; }
            set { this.Options.String[nameof(content_type)] = value; }
        }

        [DefaultValue(null)]
        [Description("Override User-Agent header")]
        public string? user_agent
        {
            get { return this.Options.String[nameof(user_agent)]; }
            set { this.Options.String[nameof(user_agent)] = value; }
        }

        [Description("Override referer header")]
        public string? referer
        {
            get { return this.Options.String[nameof(referer)]; }
            set { this.Options.String[nameof(referer)] = value; }
        }

        [DefaultValue(false)]
        [Description("Use persistent connections")]
        public bool? multiple_requests
        {
            get { return this.Options.Bool[nameof(multiple_requests)]; }
            set { this.Options.Bool[nameof(multiple_requests)] = value; }
        }

        /// <summary>
        /// Exposed as a string but stored in the Binary sub-store, matching the OptionDefBinary
        /// definition for post_data rather than the String store.
        /// </summary>
        [Description("Set custom HTTP post data")]
        public string? post_data
        {
            get { return this.Options.Binary[nameof(post_data)]; }
            set { this.Options.Binary[nameof(post_data)] = value; }
        }

        /// <summary>
        /// Per the description, several cookies are given as newline-delimited Set-Cookie field
        /// values in one string.
        /// </summary>
        [Description("Set cookies to be sent in applicable future requests, use newline delimited Set-Cookie HTTP field value syntax")]
        public string? cookies
        {
            get { return this.Options.String[nameof(cookies)]; }
            set { this.Options.String[nameof(cookies)] = value; }
        }

        [DefaultValue(true)]
        [Description("Request ICY metadata")]
        public bool? icy
        {
            get { return this.Options.Bool[nameof(icy)]; }
            set { this.Options.Bool[nameof(icy)] = value; }
        }

        /// <summary>
        /// Stored as an int in the Int sub-store; the enum is only the typed face of that number.
        /// </summary>
        [DefaultValue(0)]
        [Description("HTTP authentication type")]
        public auth_typeEnum? auth_type
        {
            // Nullable casts keep null as null in both directions. The cast itself does not check
            // range, so a stored 5 would come back as (auth_typeEnum)5; the 0 to 1 bound lives on
            // the definition's min/max.
            get { return (auth_typeEnum?)this.Options.Int[nameof(auth_type)]; }
            set { this.Options.Int[nameof(auth_type)] = (int?)value; }
        }
        /// <summary>
        /// Member values must equal the ints listed in the OptionDefEnum values table and stay
        /// within its min 0 and max 1. Adding a member means adding a table row and raising max.
        /// </summary>
        public enum auth_typeEnum
        {
            [Description("No auth method set, autodetect")]
            none = 0,
            [Description("HTTP basic authentication")]
            basic = 1,
        }

        /// <summary>
        /// Null, the default, leaves the header choice unset, shown as "auto" in the definition.
        /// </summary>
        [DefaultValue(null)]
        [Description("Force sending an Expect: 100-continue header for POST")]
        public bool? send_expect_100
        {
            get { return this.Options.Bool[nameof(send_expect_100)]; }
            set { this.Options.Bool[nameof(send_expect_100)] = value; }
        }

        /// <summary>
        /// Defined for both encoding and decoding; the definition gives no default text.
        /// </summary>
        [Description("The actual location of the data received")]
        public string? location
        {
            get { return this.Options.String[nameof(location)]; }
            set { this.Options.String[nameof(location)] = value; }
        }

        /// <summary>
        /// Int64 store; the definition allows 0 to long.MaxValue, so negative offsets fall outside
        /// its range.
        /// </summary>
        [DefaultValue(0)]
        [Description("Initial byte offset")]
        public long? offset
        {
            get { return this.Options.Int64[nameof(offset)]; }
            set { this.Options.Int64[nameof(offset)] = value; }
        }

        /// <summary>
        /// Same 0 to long.MaxValue range as offset. The default 0 is the same value as offset's
        /// default.
        /// </summary>
        [DefaultValue(0)]
        [Description("Try to limit the request to bytes preceding this offset")]
        public long? end_offset
        {
            get { return this.Options.Int64[nameof(end_offset)]; }
            set { this.Options.Int64[nameof(end_offset)] = value; }
        }

        [Description("Override the HTTP method or set the expected HTTP method from a client")]
        public string? method
        {
            get { return this.Options.String[nameof(method)]; }
            set { this.Options.String[nameof(method)] = value; }
        }

        /// <summary>
        /// This and the reconnect_* options below are decoding-only and default to false except
        /// reconnect_delay_max.
        /// </summary>
        [DefaultValue(false)]
        [Description("Auto reconnect after disconnect before EOF")]
        public bool? reconnect
        {
            get { return this.Options.Bool[nameof(reconnect)]; }
            set { this.Options.Bool[nameof(reconnect)] = value; }
        }

        [DefaultValue(false)]
        [Description("Auto reconnect at EOF")]
        public bool? reconnect_at_eof
        {
            get { return this.Options.Bool[nameof(reconnect_at_eof)]; }
            set { this.Options.Bool[nameof(reconnect_at_eof)] = value; }
        }

        [DefaultValue(false)]
        [Description("Auto reconnect in case of tcp/tls error during connect")]
        public bool? reconnect_on_network_error
        {
            get { return this.Options.Bool[nameof(reconnect_on_network_error)]; }
            set { this.Options.Bool[nameof(reconnect_on_network_error)] = value; }
        }

        /// <summary>
        /// A single string holding the list; its parsing is not done in this class.
        /// </summary>
        [Description("List of http status codes to reconnect on")]
        public string? reconnect_on_http_error
        {
            get { return this.Options.String[nameof(reconnect_on_http_error)]; }
            set { this.Options.String[nameof(reconnect_on_http_error)] = value; }
        }

        [DefaultValue(false)]
        [Description("Auto reconnect streamed / non seekable streams")]
        public bool? reconnect_streamed
        {
            get { return this.Options.Bool[nameof(reconnect_streamed)]; }
            set { this.Options.Bool[nameof(reconnect_streamed)] = value; }
        }

        /// <summary>
        /// Seconds, limited by the definition to 0 to 4294, with a default of 120.
        /// </summary>
        [DefaultValue(120)]
        [Description("Max reconnect delay in seconds after which to give up")]
        public int? reconnect_delay_max
        {
            get { return this.Options.Int[nameof(reconnect_delay_max)]; }
            set { this.Options.Int[nameof(reconnect_delay_max)] = value; }
        }

        /// <summary>
        /// Int option bounded 0 to 2 by its definition, default 0, flagged for both directions.
        /// </summary>
        [DefaultValue(0)]
        [Description("Listen on HTTP")]
        public int? listen
        {
            get { return this.Options.Int[nameof(listen)]; }
            set { this.Options.Int[nameof(listen)] = value; }
        }

        /// <summary>
        /// Encoding-only, like reply_code.
        /// </summary>
        [Description("The resource requested by a client")]
        public string? resource
        {
            get { return this.Options.String[nameof(resource)]; }
            set { this.Options.String[nameof(resource)] = value; }
        }

        /// <summary>
        /// Encoding-only; the definition's upper bound is 599 while the lower bound is
        /// int.MinValue, with a default of 200.
        /// </summary>
        [DefaultValue(200)]
        [Description("The http status code to return to a client")]
        public int? reply_code
        {
            get { return this.Options.Int[nameof(reply_code)]; }
            set { this.Options.Int[nameof(reply_code)] = value; }
        }

        /// <summary>
        /// Decoding-only, bounded 0 to int.MaxValue, default 0.
        /// </summary>
        [DefaultValue(0)]
        [Description("Threshold to favor readahead over seek.")]
        public int? short_seek_size
        {
            get { return this.Options.Int[nameof(short_seek_size)]; }
            set { this.Options.Int[nameof(short_seek_size)] = value; }
        }

        /// <summary>
        /// Decoding-only, defaults to true in both the attribute and the definition.
        /// </summary>
        [DefaultValue(true)]
        [Description("Save redirected URL for subsequent seek operations")]
        public bool? cache_redirect
        {
            get { return this.Options.Bool[nameof(cache_redirect)]; }
            set { this.Options.Bool[nameof(cache_redirect)] = value; }
        }
        #endregion
    }
}

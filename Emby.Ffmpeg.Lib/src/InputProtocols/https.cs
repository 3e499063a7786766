/*
 * Describes the https input protocol to the option system. A static table holds one typed
 * definition per option, each with a name, description, default, direction flags and, for numbers,
 * a range; a strongly typed property matches each definition. The constructor hands the key, a
 * null description, a default whitelist of eight protocol names and that shared table to
 * InputProtocolBase. Each property reads and writes the inherited Options store through the
 * indexer for its type, keyed by the definition's name, so callers set values through properties
 * while the store holds them. The nested auth_typeEnum gives the integer auth_type option its
 * named values.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    /// Supports decoding <see cref="https" />
    /// </summary>
    [Serializable]
    public sealed class https : InputProtocolBase
    {
        #region Constants
        /// <summary>
        /// Flag constants for decoding, encoding and both; the definitions below write the same
        /// flag values inline.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;

        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;

        /// <summary>
        /// Key passed to the base constructor, the protocol name this class stands for; it matches
        /// the class name.
        /// </summary>
        private const string ConstKey = "https";

        /// <summary>
        /// The protocol gets no description text: null goes straight to the base constructor.
        /// </summary>
        private const string ConstDescription = null;

        /// <summary>
        /// Default whitelist of eight protocol names handed to the base constructor. Because the
        /// field is static, every instance passes the same array.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList = new[] { "http", "https", "tls", "rtp", "tcp", "udp", "crypto", "httpproxy" };
        #endregion Constants

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="https" /> class.
        /// </summary>
        public https() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }
        #endregion Constructors

        #region Properties
        /// <inheritdoc />
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool
                (
                    name: "seekable",
                    description: "control seekability of connection",
                    defaultValue: null,
                    limits: "auto",
                    flags: AvOptionFlags.Decoding
                ),
            new OptionDefBool
                (
                    name: "chunked_post",
                    description: "use chunked transfer-encoding for posts",
                    defaultValue: true,
                    limits: "True",
                    flags: AvOptionFlags.Encoding
                ),
            new OptionDefString
                (
                    name: "http_proxy",
                    description: "set HTTP proxy to tunnel through",
                    defaultValue: null,
                    flags: AvOptionFlags.Encoding | AvOptionFlags.Decoding
                ),
            new OptionDefString
                (
                    name: "headers",
                    description: "set custom HTTP headers, can override built in default headers",
                    defaultValue: null,
                    flags: AvOptionFlags.Encoding | AvOptionFlags.Decoding
                ),
            new OptionDefString
                (
                    name: "content_type",
                    description: "set a specific content type for the POST messages",
                    defaultValue: null,
                    flags: AvOptionFlags.Encoding | AvOptionFlags.Decoding
                ),
            new OptionDefString
                (
                    name: "user_agent",
                    description: "override User-Agent header",
                    defaultValue: null,
                    flags: AvOptionFlags.Decoding
                ),
            new OptionDefString
                (
                    name: "referer",
                    description: "override referer header",
                    defaultValue: null,
                    flags: AvOptionFlags.Decoding
                ),
            new OptionDefBool
                (
                    name: "multiple_requests",
                    description: "use persistent connections",
                    defaultValue: false,
                    limits: "False",
                    flags: AvOptionFlags.Encoding | AvOptionFlags.Decoding
                ),
            new OptionDefBinary
                (
                    name: "post_data",
                    description: "set custom HTTP post data",
                    defaultValue: null,
                    flags: AvOptionFlags.Encoding | AvOptionFlags.Decoding
                ),
            new OptionDefString
                (
                    name: "cookies",
                    description: "set cookies to be sent in applicable future requests, use newline delimited Set-Cookie HTTP field value syntax",
                    defaultValue: null,
                    flags: AvOptionFlags.Decoding
                ),
            new OptionDefBool
                (
                    name: "icy",
                    description: "request ICY metadata",
                    defaultValue: true,
                    limits: "True",
                    flags: AvOptionFlags.Decoding
                ),
            new OptionDefEnum
                (
                    name: "auth_type",
                    description: "HTTP authentication type",
                    defaultValue: (int) auth_typeEnum.none,
                    flags: AvOptionFlags.Encoding | AvOptionFlags.Decoding,
                    minimum: (int) auth_typeEnum.none,
                    maximum: (int) auth_typeEnum.basic,
                    valueCollection: new EnumValueCollection
                    {
                        { (int) auth_typeEnum.none, "none", "No auth method set, autodetect", AvOptionFlags.Encoding | AvOptionFlags.Decoding },
                        { (int) auth_typeEnum.basic, "basic", "HTTP basic authentication", AvOptionFlags.Encoding | AvOptionFlags.Decoding },
                    }
                ),
            new OptionDefBool
                (
                    name: "send_expect_100",
                    description: "Force sending an Expect: 100-continue header for POST",
                    defaultValue: null,
                    limits: "auto",
                    flags: AvOptionFlags.Encoding
                ),
            new OptionDefString
                (
                    name: "location",
                    description: "The actual location of the data received",
                    defaultValue: null,
                    flags: AvOptionFlags.Encoding | AvOptionFlags.Decoding
                ),
            new OptionDefInt64
                (
                    name: "offset",
                    description: "initial byte offset",
                    defaultValue: 0L,
                    flags: AvOptionFlags.Decoding,
                    minimum: 0,
                    maximum: long.MaxValue
                ),
            new OptionDefInt64
                (
                    name: "end_offset",
                    description: "try to limit the request to bytes preceding this offset",
                    defaultValue: 0L,
                    flags: AvOptionFlags.Decoding,
                    minimum: 0,
                    maximum: long.MaxValue
                ),
            new OptionDefString
                (
                    name: "method",
                    description: "Override the HTTP method or set the expected HTTP method from a client",
                    defaultValue: null,
                    flags: AvOptionFlags.Encoding | AvOptionFlags.Decoding
                ),
            new OptionDefBool
                (
                    name: "reconnect",
                    description: "auto reconnect after disconnect before EOF",
                    defaultValue: false,
                    limits: "False",
                    flags: AvOptionFlags.Decoding
                ),
            new OptionDefBool
                (
                    name: "reconnect_at_eof",
                    description: "auto reconnect at EOF",
                    defaultValue: false,
                    limits: "False",
                    flags: AvOptionFlags.Decoding
                ),
            new OptionDefBool
                (
                    name: "reconnect_on_network_error",
                    description: "auto reconnect in case of tcp/tls error during connect",
                    defaultValue: false,
                    limits: "False",
                    flags: AvOptionFlags.Decoding
                ),
            new OptionDefString
                (
                    name: "reconnect_on_http_error",
                    description: "list of http status codes to reconnect on",
                    defaultValue: null,
                    flags: AvOptionFlags.Decoding
                ),
            new OptionDefBool
                (
                    name: "reconnect_streamed",
                    description: "auto reconnect streamed / non seekable streams",
                    defaultValue: false,
                    limits: "False",
                    flags: AvOptionFlags.Decoding
                ),
            new OptionDefInt
                (
                    name: "reconnect_delay_max",
                    description: "max reconnect delay in seconds after which to give up",
                    defaultValue: 120,
                    flags: AvOptionFlags.Decoding,
                    minimum: 0,
                    maximum: 4294
                ),
            new OptionDefInt
                (
                    name: "listen",
                    description: "listen on HTTP",
                    defaultValue: 0,
                    flags: AvOptionFlags.Encoding | AvOptionFlags.Decoding,
                    minimum: 0,
                    maximum: 2
                ),
            new OptionDefString
                (
                    name: "resource",
                    description: "The resource requested by a client",
                    defaultValue: null,
                    flags: AvOptionFlags.Encoding
                ),
            new OptionDefInt
                (
                    name: "reply_code",
                    description: "The http status code to return to a client",
                    defaultValue: 200,
                    flags: AvOptionFlags.Encoding,
                    minimum: int.MinValue,
                    maximum: 599
                ),
            new OptionDefInt
                (
                    name: "short_seek_size",
                    description: "Threshold to favor readahead over seek.",
                    defaultValue: 0,
                    flags: AvOptionFlags.Decoding,
                    minimum: 0,
                    maximum: int.MaxValue
                ),
            new OptionDefBool
                (
                    name: "cache_redirect",
                    description: "Save redirected URL for subsequent seek operations",
                    defaultValue: true,
                    limits: "True",
                    flags: AvOptionFlags.Decoding
                ),
        };
        #endregion Properties

        #region Nested Types
        /// <summary>
        /// HTTP authentication type
        /// </summary>
        public enum auth_typeEnum
        {
            /// <summary>
            /// No auth method set, autodetect
            /// </summary>
            [Description("No auth method set, autodetect")]
            none,

            /// <summary>
            /// HTTP basic authentication
            /// </summary>
            [Description("HTTP basic authentication")]
            basic,
        }
        #endregion Nested Types

        #region Options
        /// <summary>
        /// Control seekability of connection
        /// </summary>
        [Description("Control seekability of connection")]
        [DefaultValue(null)]
        public bool? seekable
        {
            // The property is a nullable bool, so null can be read and stored. This matches the
            // definition, whose default is null and whose limits text reads "auto" rather than a
            // true or false value.
            get => Options.Bool["seekable"];
            set => Options.Bool["seekable"] = value;
        }

        /// <summary>
        /// Use chunked transfer-encoding for posts
        /// </summary>
        [Description("Use chunked transfer-encoding for posts")]
        [DefaultValue(true)]
        public bool? chunked_post
        {
            // The definition's default is true with limits text "True", which the DefaultValue
            // attribute mirrors. This option is flagged for encoding only, unlike most entries
            // here, which are decoding or both.
            get => Options.Bool["chunked_post"];
            set => Options.Bool["chunked_post"] = value;
        }

        /// <summary>
        /// Set HTTP proxy to tunnel through
        /// </summary>
        [Description("Set HTTP proxy to tunnel through")]
        public string http_proxy
        {
            // String options in this table have a null default and no range, so the property
            // forwards any text, including null, to the string indexer.
            get => Options.String["http_proxy"];
            set => Options.String["http_proxy"] = value;
        }

        /// <summary>
        /// Set custom HTTP headers, can override built in default headers
        /// </summary>
        [Description("Set custom HTTP headers, can override built in default headers")]
        public string headers
        {
            // Keyed by the literal "headers", the definition's name. Changing either text alone
            // breaks the link between property and definition, as with every property here.
            get => Options.String["headers"];
            set => Options.String["headers"] = value;
        }

        /// <summary>
        /// Set a specific content type for the POST messages
        /// </summary>
        [Description("Set a specific content type for the POST messages")]
        public string content_type
        {
            // Flagged for both encoding and decoding, with a null default; the property itself
            // does no format checking.
            get => Options.String["content_type"];
            set => Options.String["content_type"] = value;
        }

        /// <summary>
        /// Override User-Agent header
        /// </summary>
        [Description("Override User-Agent header")]
        [DefaultValue(null)]
        public string user_agent
        {
            // Decoding only. The DefaultValue(null) attribute here mirrors the definition's null
            // default, though most other string properties carry no such attribute.
            get => Options.String["user_agent"];
            set => Options.String["user_agent"] = value;
        }

        /// <summary>
        /// Override referer header
        /// </summary>
        [Description("Override referer header")]
        public string referer
        {
            // Decoding only, with a null default, like user_agent.
            get => Options.String["referer"];
            set => Options.String["referer"] = value;
        }

        /// <summary>
        /// Use persistent connections
        /// </summary>
        [Description("Use persistent connections")]
        [DefaultValue(false)]
        public bool? multiple_requests
        {
            // The definition defaults to false with limits text "False", as the attribute repeats.
            // It is flagged for both directions.
            get => Options.Bool["multiple_requests"];
            set => Options.Bool["multiple_requests"] = value;
        }

        /// <summary>
        /// Set custom HTTP post data
        /// </summary>
        [Description("Set custom HTTP post data")]
        public string post_data
        {
            // Goes through the Binary indexer to match the OptionDefBinary definition, yet the
            // property type is string. The property adds no conversion of its own and forwards the
            // value in both directions as given.
            get => Options.Binary["post_data"];
            set => Options.Binary["post_data"] = value;
        }

        /// <summary>
        /// Set cookies to be sent in applicable future requests, use newline delimited Set-Cookie HTTP field value syntax
        /// </summary>
        [Description("Set cookies to be sent in applicable future requests, use newline delimited Set-Cookie HTTP field value syntax")]
        public string cookies
        {
            // The description asks for newline-delimited Set-Cookie values. The property forwards
            // the string as given, so the caller must supply those newlines.
            get => Options.String["cookies"];
            set => Options.String["cookies"] = value;
        }

        /// <summary>
        /// Request ICY metadata
        /// </summary>
        [Description("Request ICY metadata")]
        [DefaultValue(true)]
        public bool? icy
        {
            // Defaults to true with limits text "True", decoding only, like chunked_post's default
            // but for the other direction.
            get => Options.Bool["icy"];
            set => Options.Bool["icy"] = value;
        }

        /// <summary>
        /// HTTP authentication type
        /// </summary>
        [Description("HTTP authentication type")]
        [DefaultValue(0)]
        public auth_typeEnum? auth_type
        {
            // The enum is stored as an int. The getter casts the stored int? back to
            // auth_typeEnum?, so null stays null and 1 reads as basic. The definition bounds
            // values from none (0) to basic (1), and DefaultValue(0) is none.
            get => (auth_typeEnum?)Options.Int["auth_type"];
            // The setter casts the other way, so assigning null stores null. Adding an enum member
            // also means extending the definition's maximum and value collection, since both name
            // basic explicitly.
            set => Options.Int["auth_type"] = (int?)value;
        }

        /// <summary>
        /// Force sending an Expect: 100-continue header for POST
        /// </summary>
        [Description("Force sending an Expect: 100-continue header for POST")]
        [DefaultValue(null)]
        public bool? send_expect_100
        {
            // Encoding only, with a null default and limits text "auto", the same pattern as
            // seekable.
            get => Options.Bool["send_expect_100"];
            set => Options.Bool["send_expect_100"] = value;
        }

        /// <summary>
        /// The actual location of the data received
        /// </summary>
        [Description("The actual location of the data received")]
        public string location
        {
            // Flagged for both directions with a null default; a plain string forward like the
            // others.
            get => Options.String["location"];
            set => Options.String["location"] = value;
        }

        /// <summary>
        /// Initial byte offset
        /// </summary>
        [Description("Initial byte offset")]
        [DefaultValue(0)]
        public long? offset
        {
            // Int64 option defined with range 0 to long.MaxValue and default 0, so a negative
            // offset falls outside the defined range. The property itself forwards any long or
            // null.
            get => Options.Int64["offset"];
            set => Options.Int64["offset"] = value;
        }

        /// <summary>
        /// Try to limit the request to bytes preceding this offset
        /// </summary>
        [Description("Try to limit the request to bytes preceding this offset")]
        [DefaultValue(0)]
        public long? end_offset
        {
            // Same type, range and default as offset, read through the Int64 indexer rather than
            // the Int one.
            get => Options.Int64["end_offset"];
            set => Options.Int64["end_offset"] = value;
        }

        /// <summary>
        /// Override the HTTP method or set the expected HTTP method from a client
        /// </summary>
        [Description("Override the HTTP method or set the expected HTTP method from a client")]
        public string method
        {
            // String option for both directions. Any text is forwarded; the definition sets no
            // list of allowed methods.
            get => Options.String["method"];
            set => Options.String["method"] = value;
        }

        /// <summary>
        /// Auto reconnect after disconnect before EOF
        /// </summary>
        [Description("Auto reconnect after disconnect before EOF")]
        [DefaultValue(false)]
        public bool? reconnect
        {
            // First of the reconnect group. Each bool in the group is decoding only and defaults
            // to false with limits text "False".
            get => Options.Bool["reconnect"];
            set => Options.Bool["reconnect"] = value;
        }

        /// <summary>
        /// Auto reconnect at EOF
        /// </summary>
        [Description("Auto reconnect at EOF")]
        [DefaultValue(false)]
        public bool? reconnect_at_eof
        {
            // Same flags and default as reconnect, stored under its own key.
            get => Options.Bool["reconnect_at_eof"];
            set => Options.Bool["reconnect_at_eof"] = value;
        }

        /// <summary>
        /// Auto reconnect in case of tcp/tls error during connect
        /// </summary>
        [Description("Auto reconnect in case of tcp/tls error during connect")]
        [DefaultValue(false)]
        public bool? reconnect_on_network_error
        {
            // Same flags and default as the other reconnect bools.
            get => Options.Bool["reconnect_on_network_error"];
            set => Options.Bool["reconnect_on_network_error"] = value;
        }

        /// <summary>
        /// List of http status codes to reconnect on
        /// </summary>
        [Description("List of http status codes to reconnect on")]
        public string reconnect_on_http_error
        {
            // Unlike its neighbours this is a string, not a bool. The status-code list is
            // forwarded as text with no parsing or validation in this class.
            get => Options.String["reconnect_on_http_error"];
            set => Options.String["reconnect_on_http_error"] = value;
        }

        /// <summary>
        /// Auto reconnect streamed / non seekable streams
        /// </summary>
        [Description("Auto reconnect streamed / non seekable streams")]
        [DefaultValue(false)]
        public bool? reconnect_streamed
        {
            // Last bool of the reconnect group, with the same decoding flag and false default.
            get => Options.Bool["reconnect_streamed"];
            set => Options.Bool["reconnect_streamed"] = value;
        }

        /// <summary>
        /// Max reconnect delay in seconds after which to give up
        /// </summary>
        [Description("Max reconnect delay in seconds after which to give up")]
        [DefaultValue(120)]
        public int? reconnect_delay_max
        {
            // The definition bounds this to 0 through 4294, with a default of 120. The range lives
            // only in the definition; the property forwards any int, including null.
            get => Options.Int["reconnect_delay_max"];
            set => Options.Int["reconnect_delay_max"] = value;
        }

        /// <summary>
        /// Listen on HTTP
        /// </summary>
        [Description("Listen on HTTP")]
        [DefaultValue(0)]
        public int? listen
        {
            // An integer rather than a bool, with range 0 to 2 and default 0, flagged for both
            // directions.
            get => Options.Int["listen"];
            set => Options.Int["listen"] = value;
        }

        /// <summary>
        /// The resource requested by a client
        /// </summary>
        [Description("The resource requested by a client")]
        public string resource
        {
            // Encoding only, with a null default.
            get => Options.String["resource"];
            set => Options.String["resource"] = value;
        }

        /// <summary>
        /// The http status code to return to a client
        /// </summary>
        [Description("The http status code to return to a client")]
        [DefaultValue(200)]
        public int? reply_code
        {
            // The definition allows values from int.MinValue up to 599, with default 200. The
            // property adds no check of its own.
            get => Options.Int["reply_code"];
            set => Options.Int["reply_code"] = value;
        }

        /// <summary>
        /// Threshold to favor readahead over seek.
        /// </summary>
        [Description("Threshold to favor readahead over seek.")]
        [DefaultValue(0)]
        public int? short_seek_size
        {
            // Range 0 to int.MaxValue with default 0, decoding only.
            get => Options.Int["short_seek_size"];
            set => Options.Int["short_seek_size"] = value;
        }

        /// <summary>
        /// Save redirected URL for subsequent seek operations
        /// </summary>
        [Description("Save redirected URL for subsequent seek operations")]
        [DefaultValue(true)]
        public bool? cache_redirect
        {
            // The last entry in the table, defaulting to true with limits text "True", decoding
            // only.
            get => Options.Bool["cache_redirect"];
            set => Options.Bool["cache_redirect"] = value;
        }
        #endregion Options
    }
}

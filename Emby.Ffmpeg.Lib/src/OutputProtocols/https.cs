/*
 * Exposes the settings of the ffmpeg "https" output protocol as typed C# properties. A static
 * table of option definitions gives each option's name, help text, default, flags and, for
 * numbers, a range. The constructor passes that table to the base class with the protocol key and
 * a whitelist of nested protocols. Each property then reads or writes one entry in the base
 * class's Options store, keyed by the same literal name as its definition. The properties are
 * nullable, which matches the table, where several defaults are null and shown as "auto".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    /// <summary>
    /// Marked Serializable so a configured instance can go through runtime serialization; sealed,
    /// so the option set here is the complete one for this protocol.
    /// </summary>
    [Serializable]
    public sealed class https : OutputProtocolBase
    {
        /// <summary>
        /// Names of the protocols handed to the base constructor as the default whitelist for this
        /// protocol: eight distinct entries, with no duplicates.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList =
        {
            "http",
            "https",
            "tls",
            "rtp",
            "tcp",
            "udp",
            "crypto",
            "httpproxy"
        };

        /// <summary>
        /// Flag for options that apply on the decoding (input) side, such as seekable, cookies and
        /// the reconnect settings.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;

        /// <summary>
        /// Flag for options that apply only on the encoding (output) side, such as chunked_post,
        /// send_expect_100, resource and reply_code.
        /// </summary>
        const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;

        /// <summary>
        /// Both flags combined, used for options such as headers, method and listen that apply in
        /// either direction.
        /// </summary>
        const AvOptionFlags ConstFlags3 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;

        /// <summary>
        /// Protocol key passed to the base class; it matches the class name and the "https" entry
        /// in the whitelist.
        /// </summary>
        const String ConstKey = "https";

        /// <summary>
        /// No description text is supplied for this protocol; null goes straight to the base
        /// constructor.
        /// </summary>
        const String ConstDescription = null;

        /// <summary>
        /// Static members are initialized before the first instance is built, so the whitelist and
        /// OptionDefinitions are ready here. Every instance receives the same shared definition
        /// collection.
        /// </summary>
        public https() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// Definition table read by the base class. Bool entries take name, help, default value,
        /// default display text and flags. String and binary entries take name, help, default and
        /// flags. Int and Int64 entries add a minimum and maximum after the flags. For example,
        /// reconnect_delay_max defaults to 120 within 0..4294, and offset allows 0..Int64.MaxValue.
        /// A null bool default is displayed as "auto".
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefBool(
                @"seekable",
                @"control seekability of connection",
                null, // default
                @"auto",
                ConstFlags1
            ),
            new OptionDefBool(
                @"chunked_post",
                @"use chunked transfer-encoding for posts",
                true, // default
                @"True",
                ConstFlags2
            ),
            new OptionDefString(
                @"http_proxy",
                @"set HTTP proxy to tunnel through",
                null,
                ConstFlags3
            ),
            new OptionDefString(
                @"headers",
                @"set custom HTTP headers, can override built in default headers",
                null,
                ConstFlags3
            ),
            new OptionDefString(
                @"content_type",
                @"set a specific content type for the POST messages",
                null,
                ConstFlags3
            ),
            new OptionDefString(
                @"user_agent",
                @"override User-Agent header",
                null,
                ConstFlags1
            ),
            new OptionDefString (
                @"referer",
                @"override referer header",
                null,
                ConstFlags1
            ),
            new OptionDefBool(
                @"multiple_requests",
                @"use persistent connections",
                false, // default
                @"False",
                ConstFlags3
            ),
            new OptionDefBinary(
                @"post_data",
                @"set custom HTTP post data",
                null,
                ConstFlags3
            ),
            new OptionDefString(
                @"cookies",
                @"set cookies to be sent in applicable future requests, use newline delimited Set-Cookie HTTP field value syntax",
                null,
                ConstFlags1
            ),
            new OptionDefBool(
                @"icy",
                @"request ICY metadata",
                true, // default
                @"True",
                ConstFlags1
            ),
            new OptionDefEnum(
                @"auth_type",
                @"HTTP authentication type",
                (Int32)auth_typeEnum.none,
                ConstFlags3,
                (Int32)auth_typeEnum.none,
                (Int32)auth_typeEnum.basic,
                null,
                new EnumValueCollection
                {   
                    { 
                        (Int32)auth_typeEnum.none, 
                        auth_typeEnum.none.ToString(), 
                        @"No auth method set, autodetect", 
                        AvOptionFlags.Encoding | AvOptionFlags.Decoding 
                    },  
                    { 
                        (Int32)auth_typeEnum.basic, 
                        auth_typeEnum.basic.ToString(), 
                        @"HTTP basic authentication", 
                        AvOptionFlags.Encoding | AvOptionFlags.Decoding 
                    },  
                }
            ),
            new OptionDefBool(
                @"send_expect_100",
                @"Force sending an Expect: 100-continue header for POST",
                null, // default
                @"auto",
                ConstFlags2
            ),
            new OptionDefString(
                @"location",
                @"The actual location of the data received",
                null,
                ConstFlags3
            ),
            new OptionDefInt64(
                @"offset",
                @"initial byte offset",
                0, // default
                ConstFlags1,
                0L, (Int64?)Int64.MaxValue
            ),
            new OptionDefInt64(
                @"end_offset",
                @"try to limit the request to bytes preceding this offset",
                0, // default
                ConstFlags1,
                0L, (Int64?)Int64.MaxValue
            ),
            new OptionDefString(
                @"method",
                @"Override the HTTP method or set the expected HTTP method from a client",
                null,
                ConstFlags3
            ),
            new OptionDefBool(
                @"reconnect",
                @"auto reconnect after disconnect before EOF",
                false, // default
                @"False",
                ConstFlags1
            ),
            new OptionDefBool(
                @"reconnect_at_eof",
                @"auto reconnect at EOF",
                false, // default
                @"False",
                ConstFlags1
            ),
            new OptionDefBool(
                @"reconnect_on_network_error",
                @"auto reconnect in case of tcp/tls error during connect",
                false, // default
                @"False",
                ConstFlags1
            ),
            new OptionDefString(
                @"reconnect_on_http_error",
                @"list of http status codes to reconnect on",
                null,
                ConstFlags1
            ),
            new OptionDefBool(
                @"reconnect_streamed",
                @"auto reconnect streamed / non seekable streams",
                false, // default
                @"False",
                ConstFlags1
            ),
            new OptionDefInt(
                @"reconnect_delay_max",
                @"max reconnect delay in seconds after which to give up",
                120, // default
                ConstFlags1,
                0, (Int32?)4294
            ),
            new OptionDefInt(
                @"listen",
                @"listen on HTTP",
                0, // default
                ConstFlags3,
                0, (Int32?)2
            ),
            new OptionDefString(
                @"resource",
                @"The resource requested by a client",
                null,
                ConstFlags2
            ),
            new OptionDefInt(
                @"reply_code",
                @"The http status code to return to a client",
                200, // default
                ConstFlags2,
                Int32.MinValue, (Int32?)599
            ),
            new OptionDefInt(
                @"short_seek_size",
                @"Threshold to favor readahead over seek.",
                0, // default
                ConstFlags1,
                0, (Int32?)Int32.MaxValue
            ),
            new OptionDefBool(
                @"cache_redirect",
                @"Save redirected URL for subsequent seek operations",
                true, // default
                @"True",
                ConstFlags1
            ),
        };

        /// <summary>
        /// Integer codes for auth_type. They mirror the EnumValueCollection in the definition
        /// table, whose minimum and maximum are none (0) and basic (1), so the range covers exactly
        /// these two members.
        /// </summary>
        public enum auth_typeEnum
        {
            /// <summary>
            /// No auth method set, autodetect
            /// </summary>
            [Description(@"No auth method set, autodetect")]
            none = 0,
            /// <summary>
            /// HTTP basic authentication
            /// </summary>
            [Description(@"HTTP basic authentication")]
            basic = 1,
        }

        /// <summary>
        /// Default null, displayed as "auto" in the definition. It is a decoding-only option, so it
        /// concerns reading a connection.
        /// </summary>
        [DefaultValue(null)]
        [Description(@"Control seekability of connection")] 
        public Boolean? seekable
        {
            get
            {
                // The literal key is the only link between this property and its table entry, so
                // it must match the definition name exactly.
                return Options.Bool[@"seekable"];
            }
            set
            {
                Options.Bool[@"seekable"] = value;
            }
        }

        /// <summary>
        /// Defaults to true; an encoding-only option governing how POST bodies are sent.
        /// </summary>
        [DefaultValue(true)]
        [Description(@"Use chunked transfer-encoding for posts")] 
        public Boolean? chunked_post
        {
            get
            {
                return Options.Bool[@"chunked_post"];
            }
            set
            {
                Options.Bool[@"chunked_post"] = value;
            }
        }

        /// <summary>
        /// The definition's default is null, and there is no DefaultValue attribute here, unlike
        /// the nullable bool properties.
        /// </summary>
        [Description(@"Set HTTP proxy to tunnel through")] 
        public String http_proxy
        {
            get
            {
                return Options.String[@"http_proxy"];
            }
            set
            {
                Options.String[@"http_proxy"] = value;
            }
        }

        /// <summary>
        /// Free-form header text passed through as a single string; per its help text it can
        /// override built-in default headers.
        /// </summary>
        [Description(@"Set custom HTTP headers, can override built in default headers")] 
        public String headers
        {
            get
            {
                return Options.String[@"headers"];
            }
            set
            {
                Options.String[@"headers"] = value;
            }
        }

        /// <summary>
        /// Content type applied to POST messages; it carries both flags, so it is not limited to
        /// output.
        /// </summary>
        [Description(@"Set a specific content type for the POST messages")] 
        public String content_type
        {
            get
            {
                return Options.String[@"content_type"];
            }
            set
            {
                Options.String[@"content_type"] = value;
            }
        }

        /// <summary>
        /// The only string property with an explicit DefaultValue(null), matching its null default
        /// in the table.
        /// </summary>
        [DefaultValue(null)]
        [Description(@"Override User-Agent header")] 
        public String user_agent
        {
            get
            {
                return Options.String[@"user_agent"];
            }
            set
            {
                Options.String[@"user_agent"] = value;
            }
        }

        [Description(@"Override referer header")] 
        public String referer
        {
            get
            {
                return Options.String[@"referer"];
            }
            set
            {
                Options.String[@"referer"] = value;
            }
        }

        /// <summary>
        /// Defaults to false, meaning persistent connections are off unless set; the option carries
        /// both flags.
        /// </summary>
        [DefaultValue(false)]
        [Description(@"Use persistent connections")] 
        public Boolean? multiple_requests
        {
            get
            {
                return Options.Bool[@"multiple_requests"];
            }
            set
            {
                Options.Bool[@"multiple_requests"] = value;
            }
        }

        /// <summary>
        /// Declared with OptionDefBinary in the table, so it is stored through the Binary view of
        /// Options even though the property type is String.
        /// </summary>
        [Description(@"Set custom HTTP post data")] 
        public String post_data
        {
            get
            {
                // Uses Options.Binary rather than Options.String, so the value lands in the store
                // that matches its binary definition.
                return Options.Binary[@"post_data"];
            }
            set
            {
                Options.Binary[@"post_data"] = value;
            }
        }

        /// <summary>
        /// Per its help text, several cookies are packed into one string as newline-delimited
        /// Set-Cookie values.
        /// </summary>
        [Description(@"Set cookies to be sent in applicable future requests, use newline delimited Set-Cookie HTTP field value syntax")] 
        public String cookies
        {
            get
            {
                return Options.String[@"cookies"];
            }
            set
            {
                Options.String[@"cookies"] = value;
            }
        }

        /// <summary>
        /// Defaults to true, so ICY metadata is requested unless turned off; decoding only.
        /// </summary>
        [DefaultValue(true)]
        [Description(@"Request ICY metadata")] 
        public Boolean? icy
        {
            get
            {
                return Options.Bool[@"icy"];
            }
            set
            {
                Options.Bool[@"icy"] = value;
            }
        }

        /// <summary>
        /// Stored as a nullable Int32 in the integer view of Options and converted to and from the
        /// enum here. DefaultValue(0) corresponds to none.
        /// </summary>
        [DefaultValue(0)]
        [Description(@"HTTP authentication type")] 
        public auth_typeEnum? auth_type
        {
            get
            {
                // Reads the raw integer under the same key as the enum definition.
                Int32? baseValue = Options.Int[@"auth_type"];

                // An unset value stays null rather than turning into none (0).
                if (!baseValue.HasValue)
                    return null;

                // A direct cast: a stored 1 becomes basic. Because C# enum casts are not checked,
                // an out-of-range number such as 5 would come back as an unnamed auth_typeEnum
                // value.
                return (auth_typeEnum)baseValue.GetValueOrDefault();
            }
            set
            {
                // Null is stored as a null Int32; otherwise the underlying number is stored, so
                // basic is written as 1 and none as 0.
                Options.Int[@"auth_type"] = (auth_typeEnum?)value == null ? (Int32?)null : (Int32)value.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Null default shown as "auto"; encoding only, since it concerns POST requests sent out.
        /// </summary>
        [DefaultValue(null)]
        [Description(@"Force sending an Expect: 100-continue header for POST")] 
        public Boolean? send_expect_100
        {
            get
            {
                return Options.Bool[@"send_expect_100"];
            }
            set
            {
                Options.Bool[@"send_expect_100"] = value;
            }
        }

        /// <summary>
        /// Carries both flags; per its help text it holds the actual location of the received data.
        /// </summary>
        [Description(@"The actual location of the data received")] 
        public String location
        {
            get
            {
                return Options.String[@"location"];
            }
            set
            {
                Options.String[@"location"] = value;
            }
        }

        /// <summary>
        /// Range 0..Int64.MaxValue with default 0; decoding only.
        /// </summary>
        [DefaultValue(0)]
        [Description(@"Initial byte offset")] 
        public Int64? offset
        {
            get
            {
                return Options.Int64[@"offset"];
            }
            set
            {
                Options.Int64[@"offset"] = value;
            }
        }

        /// <summary>
        /// Same range and default as offset. Per its help text, it bounds the request to bytes
        /// before this offset.
        /// </summary>
        [DefaultValue(0)]
        [Description(@"Try to limit the request to bytes preceding this offset")] 
        public Int64? end_offset
        {
            get
            {
                return Options.Int64[@"end_offset"];
            }
            set
            {
                Options.Int64[@"end_offset"] = value;
            }
        }

        /// <summary>
        /// One string serves both to override the method and to state the method expected from a
        /// client, per its help text.
        /// </summary>
        [Description(@"Override the HTTP method or set the expected HTTP method from a client")] 
        public String method
        {
            get
            {
                return Options.String[@"method"];
            }
            set
            {
                Options.String[@"method"] = value;
            }
        }

        /// <summary>
        /// The reconnect options here, at eof and on network error all default to false and are
        /// decoding-only, so they affect only input connections.
        /// </summary>
        [DefaultValue(false)]
        [Description(@"Auto reconnect after disconnect before EOF")] 
        public Boolean? reconnect
        {
            get
            {
                return Options.Bool[@"reconnect"];
            }
            set
            {
                Options.Bool[@"reconnect"] = value;
            }
        }

        [DefaultValue(false)]
        [Description(@"Auto reconnect at EOF")] 
        public Boolean? reconnect_at_eof
        {
            get
            {
                return Options.Bool[@"reconnect_at_eof"];
            }
            set
            {
                Options.Bool[@"reconnect_at_eof"] = value;
            }
        }

        /// <summary>
        /// Covers tcp/tls errors during connect, which is why tls and tcp appear in the whitelist
        /// above.
        /// </summary>
        [DefaultValue(false)]
        [Description(@"Auto reconnect in case of tcp/tls error during connect")] 
        public Boolean? reconnect_on_network_error
        {
            get
            {
                return Options.Bool[@"reconnect_on_network_error"];
            }
            set
            {
                Options.Bool[@"reconnect_on_network_error"] = value;
            }
        }

        /// <summary>
        /// A list of status codes held as a single string; its format is not checked here.
        /// </summary>
        [Description(@"List of http status codes to reconnect on")] 
        public String reconnect_on_http_error
        {
            get
            {
                return Options.String[@"reconnect_on_http_error"];
            }
            set
            {
                Options.String[@"reconnect_on_http_error"] = value;
            }
        }

        /// <summary>
        /// Defaults to false; per its help text it extends reconnection to streamed or non-seekable
        /// streams.
        /// </summary>
        [DefaultValue(false)]
        [Description(@"Auto reconnect streamed / non seekable streams")] 
        public Boolean? reconnect_streamed
        {
            get
            {
                return Options.Bool[@"reconnect_streamed"];
            }
            set
            {
                Options.Bool[@"reconnect_streamed"] = value;
            }
        }

        /// <summary>
        /// Seconds, limited by the definition to 0..4294 with default 120; for example, 300 lies
        /// within range.
        /// </summary>
        [DefaultValue(120)]
        [Description(@"Max reconnect delay in seconds after which to give up")] 
        public Int32? reconnect_delay_max
        {
            get
            {
                return Options.Int[@"reconnect_delay_max"];
            }
            set
            {
                Options.Int[@"reconnect_delay_max"] = value;
            }
        }

        /// <summary>
        /// Limited to 0..2 with default 0; both flags apply.
        /// </summary>
        [DefaultValue(0)]
        [Description(@"Listen on HTTP")] 
        public Int32? listen
        {
            get
            {
                return Options.Int[@"listen"];
            }
            set
            {
                Options.Int[@"listen"] = value;
            }
        }

        /// <summary>
        /// Encoding-only string; per its help text, the resource a client requested.
        /// </summary>
        [Description(@"The resource requested by a client")] 
        public String resource
        {
            get
            {
                return Options.String[@"resource"];
            }
            set
            {
                Options.String[@"resource"] = value;
            }
        }

        /// <summary>
        /// Default 200, allowed range Int32.MinValue..599, so negative values pass the definition's
        /// bounds while 600 does not.
        /// </summary>
        [DefaultValue(200)]
        [Description(@"The http status code to return to a client")] 
        public Int32? reply_code
        {
            get
            {
                return Options.Int[@"reply_code"];
            }
            set
            {
                Options.Int[@"reply_code"] = value;
            }
        }

        /// <summary>
        /// Default 0, range 0..Int32.MaxValue; per its help text, a threshold at which readahead is
        /// favored over seeking.
        /// </summary>
        [DefaultValue(0)]
        [Description(@"Threshold to favor readahead over seek.")] 
        public Int32? short_seek_size
        {
            get
            {
                return Options.Int[@"short_seek_size"];
            }
            set
            {
                Options.Int[@"short_seek_size"] = value;
            }
        }

        /// <summary>
        /// Defaults to true; decoding only. Per its help text, the redirected URL is kept for later
        /// seeks.
        /// </summary>
        [DefaultValue(true)]
        [Description(@"Save redirected URL for subsequent seek operations")] 
        public Boolean? cache_redirect
        {
            get
            {
                return Options.Bool[@"cache_redirect"];
            }
            set
            {
                Options.Bool[@"cache_redirect"] = value;
            }
        }
    }
}

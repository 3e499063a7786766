/*
 * Declares the TCP protocol's six options and exposes each one as a nullable typed property that
 * reads and writes the base class's Options store under the same key string. The constructor hands
 * the key, a null description, an empty default whitelist and the static definition collection to
 * InputProtocolBase. Each property's DefaultValue attribute matches the default given in its
 * definition.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    /// TCP settings. Every option shares one flag set and applies in both directions.
    /// </summary>
    [Serializable]
    public sealed class tcp : InputProtocolBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;

        const string ConstKey = "tcp";

        /// <summary>
        /// A null description goes to the base constructor, so the protocol itself has no
        /// descriptive text.
        /// </summary>
        const string ConstDescription = null;

        static readonly string[] ConstDefaultWhiteList = new string[] {};

        /// <summary>
        /// OptionDefinitions is static, so every tcp instance passes the same collection to the
        /// base class.
        /// </summary>
        public tcp() : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        /// <summary>
        /// listen accepts only 0, 1 or 2. The two timeouts use different units: five seconds is
        /// 5000000 for timeout but 5000 for listen_timeout.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("listen", "Listen for incoming connections",
                0, ConstFlags1,
                0, 2),
            new OptionDefInt("timeout", "set timeout (in microseconds) of socket I/O operations",
                -1, ConstFlags1,
                -1, int.MaxValue),
            new OptionDefInt("listen_timeout", "Connection awaiting timeout (in milliseconds)",
                -1, ConstFlags1,
                -1, int.MaxValue),
            new OptionDefInt("send_buffer_size", "Socket send buffer size (in bytes)",
                -1, ConstFlags1,
                -1, int.MaxValue),
            new OptionDefInt("recv_buffer_size", "Socket receive buffer size (in bytes)",
                -1, ConstFlags1,
                -1, int.MaxValue),
            new OptionDefBool("tcp_nodelay", "Use TCP_NODELAY to disable nagle's algorithm",
                false, "False",
                ConstFlags1)
        };

        /// <summary>
        /// The default of 0 sits at the bottom of the 0 to 2 range declared for listen.
        /// </summary>
        [DefaultValue(0)]
        [Description("Listen for incoming connections")]
        public int? listen
        {
            get => Options.Int["listen"];
            set => Options.Int["listen"] = value;
        }

        /// <summary>
        /// As a 32-bit count of microseconds, the largest timeout is int.MaxValue, about 2147
        /// seconds or roughly 36 minutes. rtp declares the same key as a 64-bit value.
        /// </summary>
        [DefaultValue( -1 )]
        [Description("Set timeout (in microseconds) of socket I/O operations")]
        public int? timeout
        {
            // The indexer key must match the definition name exactly, or the property reads a
            // different entry from the one declared.
            get => Options.Int["timeout"];
            set => Options.Int["timeout"] = value;
        }

        /// <summary>
        /// Five seconds is 5000 here, since this value counts milliseconds.
        /// </summary>
        [DefaultValue( -1 )]
        [Description("Connection awaiting timeout (in milliseconds)")]
        public int? listen_timeout
        {
            get => Options.Int["listen_timeout"];
            set => Options.Int["listen_timeout"] = value;
        }

        /// <summary>
        /// The default of -1 is also the lowest allowed value; a 64 KiB buffer would be set as
        /// 65536.
        /// </summary>
        [DefaultValue( -1 )]
        [Description("Socket send buffer size (in bytes)")]
        public int? send_buffer_size
        {
            get => Options.Int["send_buffer_size"];
            set => Options.Int["send_buffer_size"] = value;
        }

        [DefaultValue( -1 )]
        [Description("Socket receive buffer size (in bytes)")]
        public int? recv_buffer_size
        {
            get => Options.Int["recv_buffer_size"];
            set => Options.Int["recv_buffer_size"] = value;
        }

        /// <summary>
        /// The definition pairs the false default with the text "False".
        /// </summary>
        [DefaultValue( false )]
        [Description("Use TCP_NODELAY to disable nagle's algorithm")]
        public bool? tcp_nodelay
        {
            // Unlike the five int options, this one is read and written through the Bool
            // collection.
            get => Options.Bool["tcp_nodelay"];
            set => Options.Bool["tcp_nodelay"] = value;
        }
    }
}

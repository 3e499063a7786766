/*
 * Describes the options of the "rtsp" input demuxer and exposes them as typed properties. The
 * static constructor builds one OptionDefCollection before any instance exists, and each
 * constructor passes it to DemuxerBase. Each property reads and writes the base Options store
 * under its own name through nameof, so a property name must match the key of its definition. The
 * three flags properties convert between their nested enum and the stored flags value through
 * FlagsConverter.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Demuxers
{
    /// <inheritdoc />
    [Serializable]
    public sealed class rtsp : DemuxerBase
    {
        /// <summary>
        /// Bit values for the rtsp_transport option, so several transports can be combined, for
        /// example udp | tcp = 3. The member names match the value names registered for
        /// rtsp_transport in the static constructor, so a change to one list must be made in the
        /// other.
        /// </summary>
        [Flags]
        public enum rtsp_transportEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// UDP
            /// </summary>
            [Description("UDP")]
            udp = 1 << 0,

            /// <summary>
            /// TCP
            /// </summary>
            [Description("TCP")]
            tcp = 1 << 1,

            /// <summary>
            /// UDP multicast
            /// </summary>
            [Description("UDP multicast")]
            udp_multicast = 1 << 2,

            /// <summary>
            /// HTTP tunneling
            /// </summary>
            [Description("HTTP tunneling")]
            http = 1 << 3,

            /// <summary>
            /// HTTPS tunneling
            /// </summary>
            [Description("HTTPS tunneling")]
            https = 1 << 4
        }

        /// <summary>
        /// Bit values for the rtsp_flags option, for example filter_src | prefer_tcp = 5. They
        /// mirror the four named values registered for rtsp_flags, and none = 0 stands for no flag
        /// set.
        /// </summary>
        [Flags]
        public enum rtsp_flagsEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// Only receive packets from the negotiated peer IP
            /// </summary>
            [Description("Only receive packets from the negotiated peer IP")]
            filter_src = 1 << 0,

            /// <summary>
            /// Wait for incoming connections
            /// </summary>
            [Description("Wait for incoming connections")]
            listen = 1 << 1,

            /// <summary>
            /// Try RTP via TCP first, if available
            /// </summary>
            [Description("Try RTP via TCP first, if available")]
            prefer_tcp = 1 << 2,

            /// <summary>
            /// Export raw MPEG-TS stream instead of demuxing
            /// </summary>
            [Description("Export raw MPEG-TS stream instead of demuxing")]
            satip_raw = 1 << 3
        }

        /// <summary>
        /// Bit values for allowed_media_types; video | audio = 3 accepts both kinds of stream and
        /// leaves out data and subtitle.
        /// </summary>
        [Flags]
        public enum allowed_media_typesEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// Video
            /// </summary>
            [Description("Video")]
            video = 1 << 0,

            /// <summary>
            /// Audio
            /// </summary>
            [Description("Audio")]
            audio = 1 << 1,

            /// <summary>
            /// Data
            /// </summary>
            [Description("Data")]
            data = 1 << 2,

            /// <summary>
            /// Subtitle
            /// </summary>
            [Description("Subtitle")]
            subtitle = 1 << 3
        }

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
        /// <summary>
        /// Marks definitions and flag values that apply to both decoding and encoding, unlike the
        /// decoding-only entries used for most options here.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;

        private const string ConstKey = "rtsp";
        private const string ConstDescription = "RTSP input";
        /// <summary>
        /// An empty array registers no file extensions for this input.
        /// </summary>
        private static readonly string[] ConstExtensions = new string[0];

        /// <inheritdoc />
        public rtsp() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
        {
        }

        /// <summary>
        /// Set only by the static constructor. Because that constructor runs before the first
        /// instance is built, the value is already filled when the instance constructor hands it to
        /// the base class, and every instance shares this same collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Adds the definitions one by one and publishes the collection only at the end, so
        /// OptionDefinitions never holds a half-built list.
        /// </summary>
        static rtsp()
        {
            var res = new OptionDefCollection();

            // Defaults to false, and the default text comes from false.ToString(), which gives
            // "False".
            res.Add(new OptionDefBool("initial_pause", "do not start playing the stream immediately", false, false.ToString(), AvOptionFlags.Decoding));

            // Has a null default, so no transport is preset. udp and tcp use the combined decoding
            // and encoding flags, while udp_multicast, http and https are decoding only.
            res.Add(new OptionDefFlags("rtsp_transport", "set RTSP transport protocols", null, ConstFlags2,
                new FlagValueCollection
                {
                    { "udp", "UDP", ConstFlags2 },
                    { "tcp", "TCP", ConstFlags2 },
                    { "udp_multicast", "UDP multicast", AvOptionFlags.Decoding },
                    { "http", "HTTP tunneling", AvOptionFlags.Decoding },
                    { "https", "HTTPS tunneling", AvOptionFlags.Decoding }
                }
            ));

            // Of the four values, only prefer_tcp carries the combined decoding and encoding
            // flags.
            res.Add(new OptionDefFlags("rtsp_flags", "set RTSP flags", null, AvOptionFlags.Decoding,
                new FlagValueCollection
                {
                    { "filter_src", "only receive packets from the negotiated peer IP", AvOptionFlags.Decoding },
                    { "listen", "wait for incoming connections", AvOptionFlags.Decoding },
                    { "prefer_tcp", "try RTP via TCP first, if available", ConstFlags2 },
                    { "satip_raw", "export raw MPEG-TS stream instead of demuxing", AvOptionFlags.Decoding }
                }
            ));

            // Each media type is a decoding-only value, and the default is null.
            res.Add(new OptionDefFlags("allowed_media_types", "set media types to accept from the server", null, AvOptionFlags.Decoding,
                new FlagValueCollection
                {
                    { "video", "Video", AvOptionFlags.Decoding },
                    { "audio", "Audio", AvOptionFlags.Decoding },
                    { "data", "Data", AvOptionFlags.Decoding },
                    { "subtitle", "Subtitle", AvOptionFlags.Decoding }
                }
            ));

            // Each port is limited to 0 through 65535, with defaults of 5000 here and 65000 for
            // max_port.
            res.Add(new OptionDefInt("min_port", "set minimum local UDP port", 5000, ConstFlags2, 0, 65535));

            res.Add(new OptionDefInt("max_port", "set maximum local UDP port", 65000, ConstFlags2, 0, 65535));

            // A default of -1 means there is no limit on waiting. The definition's text says that
            // setting this value implies the listen flag of rtsp_flags.
            res.Add(new OptionDefInt("listen_timeout", "set maximum timeout (in seconds) to wait for incoming connections (-1 is infinite, imply flag listen)", -1, AvOptionFlags.Decoding, int.MinValue, int.MaxValue));

            // Stored as a 64-bit integer because the value is in microseconds, which is why the
            // matching property is long? rather than int?.
            res.Add(new OptionDefInt64("timeout", "set timeout (in microseconds) of socket I/O operations", 0, AvOptionFlags.Decoding, int.MinValue, long.MaxValue));

            // The range starts at -1 so that the default -1 stays a valid value.
            res.Add(new OptionDefInt("reorder_queue_size", "set number of packets to buffer for handling of reordered packets", -1, AvOptionFlags.Decoding, -1, int.MaxValue));

            // Shares the -1 default and lower bound with reorder_queue_size, but applies to both
            // decoding and encoding.
            res.Add(new OptionDefInt("buffer_size", "Underlying protocol send/receive buffer size", -1, ConstFlags2, -1, int.MaxValue));

            // A null default leaves the User-Agent header unchanged.
            res.Add(new OptionDefString("user_agent", "override User-Agent header", null, AvOptionFlags.Decoding));

            OptionDefinitions = res;
        }

        [Description("Do not start playing the stream immediately")]
        [DefaultValue(false)]
        public bool? initial_pause
        {
            // The key "initial_pause" from nameof must stay equal to the name given to the
            // OptionDefBool above.
            get => Options.Bool[nameof(initial_pause)];
            set => Options.Bool[nameof(initial_pause)] = value;
        }

        [Description("Set RTSP transport protocols")]
        [DefaultValue(null)]
        public rtsp_transportEnum? rtsp_transport
        {
            // Turns the stored flags value back into rtsp_transportEnum. The setter below turns an
            // enum value, such as udp | tcp, into the stored form through ToFlagsString.
            get => FlagsConverter.ParseAsFlags<rtsp_transportEnum>(Options.Flags[nameof(rtsp_transport)]);
            set => Options.Flags[nameof(rtsp_transport)] = FlagsConverter.ToFlagsString(value);
        }

        [Description("Set RTSP flags")]
        [DefaultValue(null)]
        public rtsp_flagsEnum? rtsp_flags
        {
            // Turns the stored flags value back into rtsp_flagsEnum, the reverse of the
            // ToFlagsString call in the setter.
            get => FlagsConverter.ParseAsFlags<rtsp_flagsEnum>(Options.Flags[nameof(rtsp_flags)]);
            set => Options.Flags[nameof(rtsp_flags)] = FlagsConverter.ToFlagsString(value);
        }

        [Description("Set media types to accept from the server")]
        [DefaultValue(null)]
        public allowed_media_typesEnum? allowed_media_types
        {
            // Turns the stored value into allowed_media_typesEnum, so only video, audio, data and
            // subtitle can come out of it.
            get => FlagsConverter.ParseAsFlags<allowed_media_typesEnum>(Options.Flags[nameof(allowed_media_types)]);
            set => Options.Flags[nameof(allowed_media_types)] = FlagsConverter.ToFlagsString(value);
        }

        [Description("Set minimum local UDP port")]
        [DefaultValue(5000)]
        public int? min_port
        {
            // Reads the "min_port" entry, which the definition limits to 0 through 65535.
            get => Options.Int[nameof(min_port)];
            set => Options.Int[nameof(min_port)] = value;
        }

        [Description("Set maximum local UDP port")]
        [DefaultValue(65000)]
        public int? max_port
        {
            get => Options.Int[nameof(max_port)];
            set => Options.Int[nameof(max_port)] = value;
        }

        [Description("Set maximum timeout (in seconds) to wait for incoming connections (-1 is infinite, imply flag listen)")]
        [DefaultValue(-1)]
        public int? listen_timeout
        {
            get => Options.Int[nameof(listen_timeout)];
            set => Options.Int[nameof(listen_timeout)] = value;
        }

        [Description("Set timeout (in microseconds) of socket I/O operations")]
        [DefaultValue(0)]
        public long? timeout
        {
            // Uses the Int64 store to match the OptionDefInt64 definition. Reading it through
            // Options.Int would use a different typed collection.
            get => Options.Int64[nameof(timeout)];
            set => Options.Int64[nameof(timeout)] = value;
        }

        [Description("Set number of packets to buffer for handling of reordered packets")]
        [DefaultValue(-1)]
        public int? reorder_queue_size
        {
            get => Options.Int[nameof(reorder_queue_size)];
            set => Options.Int[nameof(reorder_queue_size)] = value;
        }

        [Description("Underlying protocol send/receive buffer size")]
        [DefaultValue(-1)]
        public int? buffer_size
        {
            get => Options.Int[nameof(buffer_size)];
            set => Options.Int[nameof(buffer_size)] = value;
        }

        [Description("Override User-Agent header")]
        [DefaultValue(null)]
        public string user_agent
        {
            // A null value means no override is stored.
            get => Options.String[nameof(user_agent)];
            set => Options.String[nameof(user_agent)] = value;
        }
    }
}

using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.InputProtocols
{
    /// <summary>
    ///   Define the rtmp demuxer class.
    /// </summary>
    [Serializable]
    public sealed class rtmp : InputProtocolBase
    {
        /// <summary>
        ///   Defines the Option Definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///   AVOption Flags
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.Encoding;

        /// <summary>
        ///   AVOption Flags
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding;

        /// <summary>
        ///   AVOption Flags
        /// </summary>
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Encoding;

        /// <summary>
        ///   Demuxer name.
        /// </summary>
        private const string ConstKey = "rtmp";

        /// <summary>
        ///   Demuxer description.
        /// </summary>
        private const string ConstDescription = null;

        /// <summary>
        ///   Default protocol whitelist.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList =
        {
        };

        /// <summary>
        ///   Initializes static members of the <see cref="rtmp" /> class.
        /// </summary>
        static rtmp()
        {
            // Built once, before the first instance exists, and handed to the base constructor by
            // every rtmp, so all instances share one set of definitions. Most options carry both
            // the decoding and encoding flags. rtmp_flush_interval is decoding only. rtmp_live,
            // rtmp_pageurl, rtmp_subscribe, the SWF hash, size and verify options, both listen
            // options and timeout are encoding only.
            OptionDefCollection options = new OptionDefCollection
                                          {
                                              new OptionDefString(
                                                  key: "rtmp_app",
                                                  description: "Name of application to connect to on the RTMP server",
                                                  defaultValue: null,
                                                  flags: AvOptionFlags.Decoding | AvOptionFlags.Encoding),
                                              new OptionDefInt(
                                                  key: "rtmp_buffer",
                                                  description: "Set buffer time in milliseconds. The default is 3000.",
                                                  defaultValue: 3000,
                                                  flags: AvOptionFlags.Decoding | AvOptionFlags.Encoding,
                                                  min: 0,
                                                  max: int.MaxValue),
                                              new OptionDefString(
                                                  key: "rtmp_conn",
                                                  description: "Append arbitrary AMF data to the Connect message",
                                                  defaultValue: null,
                                                  flags: AvOptionFlags.Decoding | AvOptionFlags.Encoding),
                                              new OptionDefString(
                                                  key: "rtmp_flashver",
                                                  description: "Version of the Flash plugin used to run the SWF player.",
                                                  defaultValue: null,
                                                  flags: AvOptionFlags.Decoding | AvOptionFlags.Encoding),
                                              new OptionDefInt(
                                                  key: "rtmp_flush_interval",
                                                  description: "Number of packets flushed in the same request (RTMPT only).",
                                                  defaultValue: 10,
                                                  flags: AvOptionFlags.Decoding,
                                                  min: 0,
                                                  max: int.MaxValue),
                                              new OptionDefEnum(
                                                  key: "rtmp_live",
                                                  description: "Specify that the media is a live stream.",
                                                  defaultValue: (int)rtmp_liveEnum.any,
                                                  flags: AvOptionFlags.Encoding,
                                                  min: int.MinValue,
                                                  max: int.MaxValue,
                                                  type: null,
                                                  new EnumValueCollection
                                                  {
                                                      {
                                                          (int)rtmp_liveEnum.any, nameof(rtmp_liveEnum.any), "both", AvOptionFlags.Encoding
                                                      },
                                                      {
                                                          (int)rtmp_liveEnum.live, nameof(rtmp_liveEnum.live), "live stream", AvOptionFlags.Encoding
                                                      },
                                                      {
                                                          (int)rtmp_liveEnum.recorded, nameof(rtmp_liveEnum.recorded), "recorded stream", AvOptionFlags.Encoding
                                                      }
                                                  }),
                                              new OptionDefString(
                                                  key: "rtmp_pageurl",
                                                  description: "URL of the web page in which the media was embedded. By default no value will be sent.",
                                                  defaultValue: null,
                                                  flags: AvOptionFlags.Encoding),
                                              new OptionDefString(
                                                  key: "rtmp_playpath",
                                                  description: "Stream identifier to play or to publish",
                                                  defaultValue: null,
                                                  flags: AvOptionFlags.Decoding | AvOptionFlags.Encoding),
                                              new OptionDefString(
                                                  key: "rtmp_subscribe",
                                                  description: "Name of live stream to subscribe to. Defaults to rtmp_playpath.",
                                                  defaultValue: null,
                                                  flags: AvOptionFlags.Encoding),
                                              new OptionDefBinary(
                                                  key: "rtmp_swfhash",
                                                  description: "SHA256 hash of the decompressed SWF file (32 bytes).",
                                                  defaultValue: null,
                                                  flags: AvOptionFlags.Encoding),
                                              new OptionDefInt(
                                                  key: "rtmp_swfsize",
                                                  description: "Size of the decompressed SWF file, required for SWFVerification.",
                                                  defaultValue: 0,
                                                  flags: AvOptionFlags.Encoding,
                                                  min: 0,
                                                  max: int.MaxValue),
                                              new OptionDefString(
                                                  key: "rtmp_swfurl",
                                                  description: "URL of the SWF player. By default no value will be sent",
                                                  defaultValue: null,
                                                  flags: AvOptionFlags.Decoding | AvOptionFlags.Encoding),
                                              new OptionDefString(
                                                  key: "rtmp_swfverify",
                                                  description: "URL to player swf file, compute hash/size automatically.",
                                                  defaultValue: null,
                                                  flags: AvOptionFlags.Encoding),
                                              new OptionDefString(
                                                  key: "rtmp_tcurl",
                                                  description: "URL of the target stream. Defaults to proto://host[:port]/app.",
                                                  defaultValue: null,
                                                  flags: AvOptionFlags.Decoding | AvOptionFlags.Encoding),
                                              new OptionDefInt(
                                                  key: "rtmp_listen",
                                                  description: "Listen for incoming rtmp connections",
                                                  defaultValue: 0,
                                                  flags: AvOptionFlags.Encoding,
                                                  min: int.MinValue,
                                                  max: int.MaxValue),
                                              new OptionDefInt(
                                                  key: "listen",
                                                  description: "Listen for incoming rtmp connections",
                                                  defaultValue: 0,
                                                  flags: AvOptionFlags.Encoding,
                                                  min: int.MinValue,
                                                  max: int.MaxValue),
                                              new OptionDefInt(
                                                  key: "tcp_nodelay",
                                                  description: "Use TCP_NODELAY to disable Nagle's algorithm",
                                                  defaultValue: 0,
                                                  flags: AvOptionFlags.Decoding | AvOptionFlags.Encoding,
                                                  min: 0,
                                                  max: 1),
                                              new OptionDefInt(
                                                  key: "timeout",
                                                  description: "Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1",
                                                  defaultValue: -1,
                                                  flags: AvOptionFlags.Encoding,
                                                  min: int.MinValue,
                                                  max: int.MaxValue)
                                          };

            // Must be assigned before any instance constructor runs, which the static constructor
            // guarantees. A null here would be passed to the base constructor of every instance.
            OptionDefinitions = options;
        }

        /// <inheritdoc cref="InputProtocolBase" />
        public rtmp()
            : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
        {
        }

        //> rtmp_app <string>              ED.A.
        //    Name of application to connect to on the RTMP server.

        /// <summary>
        ///   Gets or sets the rtmp_app.
        /// </summary>
        [Description("Name of application to connect to on the RTMP server")]
        public string rtmp_app
        {
            get
            {
                // Every accessor in this class uses the same literal key as its entry in the
                // static definitions. A key renamed in one place only would leave the property off
                // the defined option.
                return this.Options.String["rtmp_app"];
            }

            set
            {
                this.Options.String["rtmp_app"] = (value);
            }
        }

        //> rtmp_buffer <integer>          ED.A. (default 3000)
        //    Set buffer time in milliseconds.The default is 3000.

        /// <summary>
        ///   Gets or sets the rtmp_buffer.<br />
        ///   Default Value: 3000.
        /// </summary>
        [Description("Set buffer time in milliseconds. The default is 3000.")]
        [DefaultValue(3000)]
        public int? rtmp_buffer
        {
            get
            {
                // The value is in milliseconds, with a range of 0 to int.MaxValue. The default of
                // 3000 is a three-second buffer.
                return this.Options.Int["rtmp_buffer"];
            }

            set
            {
                this.Options.Int["rtmp_buffer"] = (value);
            }
        }

        //> rtmp_conn <string>             ED.A.
        //    Append arbitrary AMF data to the Connect message.

        /// <summary>
        ///   Gets or sets the rtmp_conn.
        /// </summary>
        [Description("Append arbitrary AMF data to the Connect message")]
        public string rtmp_conn
        {
            get
            {
                return this.Options.String["rtmp_conn"];
            }

            set
            {
                this.Options.String["rtmp_conn"] = (value);
            }
        }

        //> rtmp_flashver <string>         ED.A.
        //    Version of the Flash plugin used to run the SWF player.

        /// <summary>
        ///   Gets or sets the rtmp_flashver.
        /// </summary>
        [Description("Version of the Flash plugin used to run the SWF player.")]
        public string rtmp_flashver
        {
            get
            {
                return this.Options.String["rtmp_flashver"];
            }

            set
            {
                this.Options.String["rtmp_flashver"] = (value);
            }
        }

        //> rtmp_flush_interval <integer>  .D.. (default 10)
        //    Number of packets flushed in the same request(RTMPT only).The default is 10.

        /// <summary>
        ///   Gets or sets the rtmp_flush_interval.<br />
        ///   Default Value: 10.
        /// </summary>
        [Description("Number of packets flushed in the same request (RTMPT only).")]
        [DefaultValue(10)]
        public int? rtmp_flush_interval
        {
            get
            {
                // Packets per request, used only for RTMPT per its description. The default is 10,
                // and 0 is within range.
                return this.Options.Int["rtmp_flush_interval"];
            }

            set
            {
                this.Options.Int["rtmp_flush_interval"] = (value);
            }
        }

        //> rtmp_live <integer>            ..E. (default any)
        //    Specify that the media is a live stream.
        //
        //    Possible values:
        //    'any'
        //       both
        //    'live'
        //       live stream
        //    'recorded'
        //       recorded stream

        /// <summary>
        ///   Specify that the media is a live stream.  (default any)<br />
        ///   Default Value: <see cref="rtmp_liveEnum.any" />.
        /// </summary>
        public enum rtmp_liveEnum
        {
            /// <summary>
            ///   both
            /// </summary>
            [Description("Both")]
            any = -2,

            /// <summary>
            ///   live stream
            /// </summary>
            [Description("Live stream")]
            live = -1,

            /// <summary>
            ///   recorded stream
            /// </summary>
            [Description("Recorded stream")]
            recorded = 0
        }

        /// <summary>
        ///   Gets or sets the rtmp_live.<br />
        ///   Default Value: <see cref="rtmp_liveEnum.any" />.
        /// </summary>
        [Description("Specify that the media is a live stream.")]
        [DefaultValue((int)rtmp_liveEnum.any)]
        public rtmp_liveEnum? rtmp_live
        {
            get
            {
                // Read through the Int collection because the option is defined as an enum over
                // integers, not as a string.
                int? value = this.Options.Int["rtmp_live"];
                // This check keeps an unset option apart from a chosen one. Without it,
                // GetValueOrDefault would turn null into 0, which reads as recorded rather than as
                // no value.
                if (value == null)
                {
                    return null;
                }

                // The cast does not check the value against the three named members, so a stored
                // integer such as 5 comes back as an unnamed rtmp_liveEnum value rather than
                // failing. The numbers match the value list in the static definitions: any is -2,
                // live is -1 and recorded is 0.
                return (rtmp_liveEnum)value.GetValueOrDefault();
            }

            set
            {
                // Stores the enum's integer directly, so live goes in as -1. A null enum is passed
                // on as null rather than as 0.
                this.Options.Int["rtmp_live"] = (int?)value;
            }
        }

        //> rtmp_pageurl <string>          ..E.
        //    URL of the web page in which the media was embedded. By default no value will be sent.

        /// <summary>
        ///   Gets or sets the rtmp_pageurl.
        /// </summary>
        [Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
        public string rtmp_pageurl
        {
            get
            {
                // Encoding only. When unset, no page URL is sent.
                return this.Options.String["rtmp_pageurl"];
            }

            set
            {
                this.Options.String["rtmp_pageurl"] = (value);
            }
        }

        //> rtmp_playpath <string>         ED.A.
        //    Stream identifier to play or to publish.

        /// <summary>
        ///   Gets or sets the rtmp_playpath.
        /// </summary>
        [Description("Stream identifier to play or to publish")]
        public string rtmp_playpath
        {
            get
            {
                // Stream name to play or publish. rtmp_subscribe falls back to this value when it
                // is unset.
                return this.Options.String["rtmp_playpath"];
            }

            set
            {
                this.Options.String["rtmp_playpath"] = (value);
            }
        }

        //> rtmp_subscribe <string>        ..E.
        //    Name of live stream to subscribe to.Defaults to rtmp_playpath.

        /// <summary>
        ///   Gets or sets the rtmp_subscribe.
        /// </summary>
        [Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
        public string rtmp_subscribe
        {
            get
            {
                // This option has no default of its own; per its description, an unset value falls
                // back to rtmp_playpath.
                return this.Options.String["rtmp_subscribe"];
            }

            set
            {
                this.Options.String["rtmp_subscribe"] = (value);
            }
        }

        //> rtmp_swfhash <binary>          ..E.
        //    SHA256 hash of the decompressed SWF file(32 bytes).

        /// <summary>
        ///   Gets or sets the rtmp_swfhash.
        /// </summary>
        [Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
        public string rtmp_swfhash
        {
            get
            {
                // The property is typed as string, yet it is kept in the Binary collection under
                // the binary definition. The description expects the 32-byte SHA-256 digest of the
                // decompressed SWF file.
                return this.Options.Binary["rtmp_swfhash"];
            }

            set
            {
                this.Options.Binary["rtmp_swfhash"] = (value);
            }
        }

        //> rtmp_swfsize <integer>         ..E. (default 0)
        //    Size of the decompressed SWF file, required for SWFVerification.Default value is 0.

        /// <summary>
        ///   Gets or sets the rtmp_swfsize.<br />
        ///   Default Value: 0.
        /// </summary>
        [Description("Size of the decompressed SWF file, required for SWFVerification.")]
        [DefaultValue(0)]
        public int? rtmp_swfsize
        {
            get
            {
                // Size of the decompressed SWF file, with a default of 0 and a range of 0 to
                // int.MaxValue. The description ties it to SWF verification alongside
                // rtmp_swfhash.
                return this.Options.Int["rtmp_swfsize"];
            }

            set
            {
                this.Options.Int["rtmp_swfsize"] = (value);
            }
        }

        //> rtmp_swfurl <string>           ED.A.
        //    URL of the SWF player. By default no value will be sent.

        /// <summary>
        ///   Gets or sets the rtmp_swfurl.
        /// </summary>
        [Description("URL of the SWF player. By default no value will be sent")]
        public string rtmp_swfurl
        {
            get
            {
                // Per the description, no value is sent when this is unset. rtmp_swfverify instead
                // derives the hash and size from a player URL.
                return this.Options.String["rtmp_swfurl"];
            }

            set
            {
                this.Options.String["rtmp_swfurl"] = (value);
            }
        }

        //> rtmp_swfverify <string>        ..E.
        //    URL to player swf file, compute hash/size automatically.

        /// <summary>
        ///   Gets or sets the rtmp_swfverify.
        /// </summary>
        [Description("URL to player swf file, compute hash/size automatically.")]
        public string rtmp_swfverify
        {
            get
            {
                // Per its description, the hash and size are computed from this URL, covering the
                // values that rtmp_swfhash and rtmp_swfsize otherwise carry.
                return this.Options.String["rtmp_swfverify"];
            }

            set
            {
                this.Options.String["rtmp_swfverify"] = (value);
            }
        }

        //> rtmp_tcurl <string>            ED.A.
        //    URL of the target stream.Defaults to proto://host[:port]/app.

        /// <summary>
        ///   Gets or sets the rtmp_tcurl.
        /// </summary>
        [Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
        public string rtmp_tcurl
        {
            get
            {
                return this.Options.String["rtmp_tcurl"];
            }

            set
            {
                this.Options.String["rtmp_tcurl"] = (value);
            }
        }

        //> rtmp_listen <int>              ..E. (default 0)
        //    Listen for incoming rtmp connections (from rtmpts)(deprecated).By default it was false (reverted back to 0 by 9245907f7ad212f1c58a992e1f43eda5a0d19f02.

        /// <summary>
        ///   Gets or sets the rtmp_listen.<br />
        ///   Default Value: 0.
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? rtmp_listen
        {
            get
            {
                // rtmp_listen and listen are separate entries with the same description and the
                // same default of 0. Setting one here never changes the other.
                return this.Options.Int["rtmp_listen"];
            }

            set
            {
                this.Options.Int["rtmp_listen"] = (value);
            }
        }

        //> listen <int>                   ..E. (default 0)
        //    Listen for incoming rtmp connections (from rtmpts)(deprecated).By default it was false (reverted back to 0 by 9245907f7ad212f1c58a992e1f43eda5a0d19f02.

        /// <summary>
        ///   Gets or sets the listen.<br />
        ///   Default Value: 0.
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? listen
        {
            get
            {
                // Independent of rtmp_listen in this class. The range admits any int, not only 0
                // and 1.
                return this.Options.Int["listen"];
            }

            set
            {
                this.Options.Int["listen"] = (value);
            }
        }

        //> tcp_nodelay <boolean>          ED.A. (default 0)
        //    Use TCP_NODELAY to disable Nagle's algorithm.By default it is disabled(i.e. value 0).Set this option to 1 in order to enable it.
        //    Possible values:
        //    '0'

        //    '1'

        /// <summary>
        ///   Gets or sets the tcp_nodelay.<br />
        ///   Default Value: 0.
        /// </summary>
        [Description("Use TCP_NODELAY to disable Nagle's algorithm")]
        [DefaultValue(0)]
        public int? tcp_nodelay
        {
            get
            {
                // Treated as a boolean, with a range of 0 to 1. The default of 0 leaves Nagle's
                // algorithm on, and 1 sets TCP_NODELAY.
                return this.Options.Int["tcp_nodelay"];
            }

            set
            {
                this.Options.Int["tcp_nodelay"] = (value);
            }
        }

        //> timeout <int>                  ..E. (default -1)
        //    Maximum timeout(in seconds) to wait for incoming connections.-1 is infinite.Implies -rtmp_listen 1.

        /// <summary>
        ///   Gets or sets the timeout.<br />
        ///   Default Value: -1.
        /// </summary>
        [Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
        [DefaultValue(-1)]
        public int? timeout
        {
            get
            {
                // The value is in seconds, and -1 means no limit per the description. The range
                // admits every int, so other negative values are not refused here. The description
                // says a timeout implies rtmp_listen 1, but this setter leaves rtmp_listen
                // unchanged.
                return this.Options.Int["timeout"];
            }

            set
            {
                this.Options.Int["timeout"] = (value);
            }
        }
    }
}

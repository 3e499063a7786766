using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.OutputProtocols
{
    /// <summary>
    /// This is the <see cref="RtmpTunnelOutput"/> protocol from the FFmpeg library containing all its defined options.
    /// The <see cref="ProtocolInfoBase.OptionDefinitions">option definition</see> is a static property therefore always the same!
    /// These options can be used to set options for a concrete <see cref="Transcoding.Instance.TranscodingProcess">transcoding process</see>.
    /// </summary>
    [System.Serializable]
    public sealed class RtmpTunnelOutput : OutputProtocolBase
    {
        #region Constants

        /// <summary>
        /// Flags for options marked as both encoding and decoding parameters. They are used by
        /// rtmp_app, rtmp_buffer, rtmp_conn, rtmp_flashver, rtmp_playpath, rtmp_swfurl, rtmp_tcurl
        /// and tcp_nodelay. The flags travel with each definition, so changing a constant re-flags
        /// every option that uses it.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
        /// <summary>
        /// Encoding-only flags. Only rtmp_flush_interval uses them, with a default of 10 packets
        /// per request and a range of 0 to int.MaxValue.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;
        /// <summary>
        /// Decoding-only flags. They are used by rtmp_live and all three of its enum values, and by
        /// rtmp_pageurl, rtmp_subscribe, rtmp_swfhash, rtmp_swfsize, rtmp_swfverify, rtmp_listen,
        /// listen and timeout. rtmp_live is declared with the full int range, but only -2, -1 and 0
        /// are named. The property casts the stored int? straight to rtmp_liveEnum?, so null stays
        /// null. A stored value such as 5 comes back as an enum value with no name. In the other
        /// direction, -1 (live) is stored as the int -1. timeout defaults to -1, which its own
        /// description defines as infinite. rtmp_buffer defaults to 3000, which is 3 seconds
        /// because the unit is milliseconds.
        /// </summary>
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;
        /// <summary>
        /// FFmpeg's protocol name for RTMP tunnelled over HTTP. It is passed to the base
        /// constructor as the key of this protocol. The second constructor argument is passed as
        /// null.
        /// </summary>
        private const string ConstKey = "rtmpt";
        /// <summary>
        /// A single zero-length array shared by all instances and passed to the base as the default
        /// whitelist. Because it is static, constructing instances allocates no new array. Any code
        /// that changes the array's contents would change it for every instance.
        /// </summary>
        private static readonly string[] ConstDefaultWhiteList = new string[0];

        #endregion Constants

        #region Constructors

        /// <summary>
        /// Create the specific instance and add all protocol options to the base.
        /// </summary>
        public RtmpTunnelOutput() : base(ConstKey, null, ConstDefaultWhiteList, OptionDefinitions)
        {

        }

        #endregion

        #region Option definition

        private const string ConstDescription = null;

        /// <summary>
        /// This static property holds all <see cref="OptionDefBase">option definitions</see> of the associated <see cref="ProtocolInfoBase.Key">protocol</see>.
        /// It is used by the internal constructor to generate a class instance and its methods and properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection{
        
new OptionDefString("rtmp_app","Name of application to connect to on the RTMP server",null,ConstFlags1),
new OptionDefInt("rtmp_buffer","Set buffer time in milliseconds. The default is 3000.",3000,ConstFlags1,min:0,max:(int)int.MaxValue),
new OptionDefString("rtmp_conn","Append arbitrary AMF data to the Connect message",null,ConstFlags1),
new OptionDefString("rtmp_flashver","Version of the Flash plugin used to run the SWF player.",null,ConstFlags1),
new OptionDefInt("rtmp_flush_interval","Number of packets flushed in the same request (RTMPT only).",10,ConstFlags2,min:0,max:2147483647),
new OptionDefEnum("rtmp_live","Specify that the media is a live stream.",-2,ConstFlags3,min:int.MinValue,max:int.MaxValue,null,new EnumValueCollection{
    {-2,"any","both",ConstFlags3},
    {-1,"live","live stream",ConstFlags3},
    {0,"recorded","recorded stream",ConstFlags3}
}),
new OptionDefString("rtmp_pageurl","URL of the web page in which the media was embedded. By default no value will be sent.",null,ConstFlags3),
new OptionDefString("rtmp_playpath","Stream identifier to play or to publish",null,ConstFlags1),
new OptionDefString("rtmp_subscribe","Name of live stream to subscribe to. Defaults to rtmp_playpath.",null,ConstFlags3),
new OptionDefBinary("rtmp_swfhash","SHA256 hash of the decompressed SWF file (32 bytes).",null,ConstFlags3),
new OptionDefInt("rtmp_swfsize","Size of the decompressed SWF file, required for SWFVerification.",0,ConstFlags3,min:0,max:2147483647),
new OptionDefString("rtmp_swfurl","URL of the SWF player. By default no value will be sent",null,ConstFlags1),
new OptionDefString("rtmp_swfverify","URL to player swf file, compute hash/size automatically.",null,ConstFlags3),
new OptionDefString("rtmp_tcurl","URL of the target stream. Defaults to proto://host[:port]/app.",null,ConstFlags1),
new OptionDefInt("rtmp_listen","Listen for incoming rtmp connections",0,ConstFlags3,min:int.MinValue,max:int.MaxValue),
new OptionDefInt("listen","Listen for incoming rtmp connections",0,ConstFlags3,min:int.MinValue,max:int.MaxValue),
new OptionDefInt("tcp_nodelay","Use TCP_NODELAY to disable Nagle's algorithm",0,ConstFlags1,min:0,max:1),
new OptionDefInt("timeout","Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1",-1,ConstFlags3,min:int.MinValue,max:int.MaxValue)}
        /// <summary>
        /// Each definition name must equal the name of the property that exposes it, because the
        /// properties read and write Options through nameof(property). Renaming one side without
        /// the other leaves the property and the definition pointing at different entries. This
        /// collection is static, so it is built once and every instance receives the same object
        /// through the constructor. Static initializers run before the first instance constructor,
        /// so both OptionDefinitions and ConstDefaultWhiteList are already set when base(...)
        /// receives them. The entry order only sets the order in which options are enumerated.
        /// Lookups go by name. rtmp_listen and listen carry the same description, default 0 and
        /// range, but they are separate entries and hold separate values.
        /// </summary>
        ;

        #endregion Option definition

        #region Option properties

        /// <summary>
        /// The option description is <see langword="Name of application to connect to on the RTMP server"/>
        /// </summary>
        [Description("Name of application to connect to on the RTMP server")]
        public string rtmp_app { get { return Options.String[nameof(rtmp_app)]; } set { Options.String[nameof(rtmp_app)]=value ; } }

        /// <summary>
        /// The option description is <see langword="Set buffer time in milliseconds. The default is 3000."/>
        /// <para/>The option is an int with a default value of 3000, the range is &gt;0...2147483647
        /// </summary>
        [Description("Set buffer time in milliseconds. The default is 3000.")]
        [DefaultValue(3000)]
        public int? rtmp_buffer { get { return Options.Int[nameof(rtmp_buffer)]; } set { Options.Int[nameof(rtmp_buffer)]=value; } }

        /// <summary>
        /// The option description is <see langword="Append arbitrary AMF data to the Connect message"/>
        /// </summary>
        [Description("Append arbitrary AMF data to the Connect message")]
        public string rtmp_conn { get { return Options.String[nameof(rtmp_conn)]; } set { Options.String[nameof(rtmp_conn)]=value ; } }

        /// <summary>
        /// The option description is <see langword="Version of the Flash plugin used to run the SWF player."/>
        /// </summary>
        [Description("Version of the Flash plugin used to run the SWF player.")]
        public string rtmp_flashver { get { return Options.String[nameof(rtmp_flashver)]; } set { Options.String[nameof(rtmp_flashver)]=value ; } }

        /// <summary>
        /// The option description is <see langword="Number of packets flushed in the same request (RTMPT only)."/>
        /// <para/>The option is an int with a default value of 10, the range is &gt;0...2147483647
        /// </summary>
        [Description("Number of packets flushed in the same request (RTMPT only).")]
        [DefaultValue(10)]
        public int? rtmp_flush_interval { get { return Options.Int[nameof(rtmp_flush_interval)]; } set { Options.Int[nameof(rtmp_flush_interval)]=value; } }

        /// <summary>
        /// The enum type holds the values of the <see cref="rtmp_live"/> property.
        /// </summary>
        public enum rtmp_liveEnum
        {
            /// <summary>
            /// <para/> The value <see cref="rtmp_liveEnum.any"/> replaces the option code <see c="-2"/>
            /// <para>The value description is <see langword="both"/>.</para>
            /// </summary>
            [Description("Both")]
            any=-2,
            /// <summary>
            /// <para/> The value <see cref="rtmp_liveEnum.live"/> replaces the option code <see c="-1"/>
            /// <para>The value description is <see langword="live stream"/>.</para>
            /// </summary>
            [Description("Live stream")]
            live=-1,
            /// <summary>
            /// <para/> The value <see cref="rtmp_liveEnum.recorded"/> replaces the option code <see c="0"/>
            /// <para>The value description is <see langword="recorded stream"/>.</para>
            /// </summary>
            [Description("Recorded stream")]
            recorded=0,
        }

        /// <summary>
        /// The option description is <see langword="Specify that the media is a live stream."/>
        /// <para/>The option is an int with a default value of -2 (<see cref="rtmp_liveEnum.any"/>),the range is &gt;-2147483648...2147483647,
        /// the <see cref="OptionDefBase.Flag">option flags</see> are set to <see cref="AvOptionFlags.Decoding"/>
        /// </summary>
        [Description("Specify that the media is a live stream.")]
        [DefaultValue(-2)] // This is for reflection!
        public rtmp_liveEnum? rtmp_live { get { return (rtmp_liveEnum?)Options.Int[nameof(rtmp_live)]; } set { Options.Int[nameof(rtmp_live)]=(int?)value; } }

        /// <summary>
        /// The option description is <see langword="URL of the web page in which the media was embedded. By default no value will be sent."/>
        /// </summary>
        [Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
        public string rtmp_pageurl { get { return Options.String[nameof(rtmp_pageurl)]; } set { Options.String[nameof(rtmp_pageurl)]=value ; } }

        /// <summary>
        /// The option description is <see langword="Stream identifier to play or to publish"/>
        /// </summary>
        [Description("Stream identifier to play or to publish")]
        public string rtmp_playpath { get { return Options.String[nameof(rtmp_playpath)]; } set { Options.String[nameof(rtmp_playpath)]=value ; } }

        /// <summary>
        /// The option description is <see langword="Name of live stream to subscribe to. Defaults to rtmp_playpath."/>
        /// </summary>
        [Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
        public string rtmp_subscribe { get { return Options.String[nameof(rtmp_subscribe)]; } set { Options.String[nameof(rtmp_subscribe)]=value ; } }

        /// <summary>
        /// The option description is <see langword="SHA256 hash of the decompressed SWF file (32 bytes)."/>
        /// </summary>
        [Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
        public string rtmp_swfhash { get { return Options.Binary[nameof(rtmp_swfhash)]; } set { Options.Binary[nameof(rtmp_swfhash)]=value; } }

        /// <summary>
        /// The option description is <see langword="Size of the decompressed SWF file, required for SWFVerification."/>
        /// <para/>The option is an int with a default value of 0, the range is &gt;0...2147483647
        /// </summary>
        [Description("Size of the decompressed SWF file, required for SWFVerification.")]
        [DefaultValue(0)]
        public int? rtmp_swfsize { get { return Options.Int[nameof(rtmp_swfsize)]; } set { Options.Int[nameof(rtmp_swfsize)]=value; } }

        /// <summary>
        /// The option description is <see langword="URL of the SWF player. By default no value will be sent"/>
        /// </summary>
        [Description("URL of the SWF player. By default no value will be sent")]
        public string rtmp_swfurl { get { return Options.String[nameof(rtmp_swfurl)]; } set { Options.String[nameof(rtmp_swfurl)]=value ; } }

        /// <summary>
        /// The option description is <see langword="URL to player swf file, compute hash/size automatically."/>
        /// </summary>
        [Description("URL to player swf file, compute hash/size automatically.")]
        public string rtmp_swfverify { get { return Options.String[nameof(rtmp_swfverify)]; } set { Options.String[nameof(rtmp_swfverify)]=value ; } }

        /// <summary>
        /// The option description is <see langword="URL of the target stream. Defaults to proto://host[:port]/app."/>
        /// </summary>
        [Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
        public string rtmp_tcurl { get { return Options.String[nameof(rtmp_tcurl)]; } set { Options.String[nameof(rtmp_tcurl)]=value ; } }

        /// <summary>
        /// The option description is <see langword="Listen for incoming rtmp connections"/>
        /// <para/>The option is an int with a default value of 0, the range is &gt;-2147483648...2147483647
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? rtmp_listen { get { return Options.Int[nameof(rtmp_listen)]; } set { Options.Int[nameof(rtmp_listen)]=value; } }

        /// <summary>
        /// The option description is <see langword="Listen for incoming rtmp connections"/>
        /// <para/>The option is an int with a default value of 0, the range is &gt;-2147483648...2147483647
        /// </summary>
        [Description("Listen for incoming rtmp connections")]
        [DefaultValue(0)]
        public int? listen { get { return Options.Int[nameof(listen)]; } set { Options.Int[nameof(listen)]=value; } }

        /// <summary>
        /// The option description is <see langword="Use TCP_NODELAY to disable Nagle's algorithm"/>
        /// <para/>The option is an int with a default value of 0, the range is &gt;0...1
        /// </summary>
        [Description("Use TCP_NODELAY to disable Nagle's algorithm")]
        [DefaultValue(0)]
        public int? tcp_nodelay { get { return Options.Int[nameof(tcp_nodelay)]; } set { Options.Int[nameof(tcp_nodelay)]=value; } }

        /// <summary>
        /// The option description is <see langword="Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1"/>
        /// <para/>The option is an int with a default value of -1, the range is &gt;-2147483648...2147483647
        /// </summary>
        [Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
        [DefaultValue(-1)]
        public int? timeout { get { return Options.Int[nameof(timeout)]; } set { Options.Int[nameof(timeout)]=value; } }

        #endregion Option properties
    }
}

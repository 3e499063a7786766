/*
 * Exposes the options of the rtmp output protocol as typed, nullable properties over a shared
 * option store. The static OptionDefinitions collection lists every option with its type, default,
 * encode/decode flags and range. The constructor passes that collection to the base class,
 * together with the key "rtmp", a default description and an empty whitelist. Each property then
 * reads and writes the inherited Options store through the String, Int or Binary indexer, keyed by
 * nameof of the property. Because of that keying, a property's name must stay identical to the
 * name in its definition, or the two will refer to different entries.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Protocols;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;


namespace Emby.Ffmpeg.Lib.OutputProtocols
{
/// <summary>
/// Options for OutputProtocol rtmp
/// </summary>
[Serializable]
public sealed class rtmp : OutputProtocolBase
{
  /// <summary>
  /// Flag set for options usable both when encoding and when decoding, the same pairing the
  /// definitions below write out inline.
  /// </summary>
  private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;

  /// <summary>
  /// Flag set for options that apply only when encoding, as rtmp_flush_interval does.
  /// </summary>
  private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding;

  /// <summary>
  /// Flag set for options that apply only when decoding, such as rtmp_pageurl and rtmp_swfsize.
  /// </summary>
  private const AvOptionFlags ConstFlags3 = AvOptionFlags.Decoding;

  /// <summary>
  /// Protocol Key
  /// </summary>
  private const string ConstKey = "rtmp";

  /// <summary>
  /// Protocol Description
  /// </summary>
  private const string ConstDescription = default(string);

  /// <summary>
  /// Default Whitelist
  /// </summary>
  private static readonly string[] ConstDefaultWhiteList =
  {
  };

  /// <summary>
  /// Option Definitions for OutputProtocol rtmp
  /// </summary>
  public static OptionDefCollection OptionDefinitions { get; } =
      new OptionDefCollection
          {
              new OptionDefString("rtmp_app", "Name of application to connect to on the RTMP server", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding),
              new OptionDefInt("rtmp_buffer", "Set buffer time in milliseconds. The default is 3000.", 3000, AvOptionFlags.Encoding | AvOptionFlags.Decoding, 0, int.MaxValue),
              new OptionDefString("rtmp_conn", "Append arbitrary AMF data to the Connect message", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding),
              new OptionDefString("rtmp_flashver", "Version of the Flash plugin used to run the SWF player.", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding),
              new OptionDefInt("rtmp_flush_interval", "Number of packets flushed in the same request (RTMPT only).", 10, AvOptionFlags.Encoding, 0, int.MaxValue),
              new OptionDefEnum("rtmp_live", "Specify that the media is a live stream.", -2, AvOptionFlags.Decoding, int.MinValue, int.MaxValue, null, new EnumValueCollection
                                                                                         {
                                                                                             { -2, "any", "both", AvOptionFlags.Decoding },
                                                                                             { -1, "live", "live stream", AvOptionFlags.Decoding },
                                                                                             { 0, "recorded", "recorded stream", AvOptionFlags.Decoding }
                                                                                         }),
              new OptionDefString("rtmp_pageurl", "URL of the web page in which the media was embedded. By default no value will be sent.", null, AvOptionFlags.Decoding),
              new OptionDefString("rtmp_playpath", "Stream identifier to play or to publish", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding),
              new OptionDefString("rtmp_subscribe", "Name of live stream to subscribe to. Defaults to rtmp_playpath.", null, AvOptionFlags.Decoding),
              new OptionDefBinary("rtmp_swfhash", "SHA256 hash of the decompressed SWF file (32 bytes).", null, AvOptionFlags.Decoding),
              new OptionDefInt("rtmp_swfsize", "Size of the decompressed SWF file, required for SWFVerification.", 0, AvOptionFlags.Decoding, 0, int.MaxValue),
              new OptionDefString("rtmp_swfurl", "URL of the SWF player. By default no value will be sent", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding),
              new OptionDefString("rtmp_swfverify", "URL to player swf file, compute hash/size automatically.", null, AvOptionFlags.Decoding),
              new OptionDefString("rtmp_tcurl", "URL of the target stream. Defaults to proto://host[:port]/app.", null, AvOptionFlags.Encoding | AvOptionFlags.Decoding),
              new OptionDefInt("rtmp_listen", "Listen for incoming rtmp connections", 0, AvOptionFlags.Decoding, int.MinValue, int.MaxValue),
              new OptionDefInt("listen", "Listen for incoming rtmp connections", 0, AvOptionFlags.Decoding, int.MinValue, int.MaxValue),
              new OptionDefInt("tcp_nodelay", "Use TCP_NODELAY to disable Nagle's algorithm", 0, AvOptionFlags.Encoding | AvOptionFlags.Decoding, 0, 1),
              new OptionDefInt("timeout", "Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1", -1, AvOptionFlags.Decoding, int.MinValue, int.MaxValue),
          };

  /// <summary>
  /// Initializes a new instance of the <see cref="rtmp"/> class.
  /// </summary>
  public rtmp()
      : base(ConstKey, ConstDescription, ConstDefaultWhiteList, OptionDefinitions)
  {
  }

  /// <summary>
  /// Enums for Option rtmp_live.
  /// </summary>
  public enum rtmp_liveEnum
  {
    /// <summary>
    /// Any - Both
    /// </summary>
    [Description("Both")]
    any = -2,

    /// <summary>
    /// Live - Live stream
    /// </summary>
    [Description("Live stream")]
    live = -1,

    /// <summary>
    /// Recorded - Recorded stream
    /// </summary>
    [Description("Recorded stream")]
    recorded = 0
  }

  /// <summary>
  /// Option rtmp_app
  /// </summary>
  [Description("Name of application to connect to on the RTMP server")]
  public string rtmp_app
  {
    // nameof(rtmp_app) yields "rtmp_app", the exact key of its OptionDefString, so the string
    // store entry and the definition stay linked; renaming the property would change the key.
    get => Options.String[nameof(rtmp_app)];
    // The value goes into the string store unchanged, with no validation in this setter.
    set => Options.String[nameof(rtmp_app)] = value;
  }

  /// <summary>
  /// Option rtmp_buffer
  /// </summary>
  [Description("Set buffer time in milliseconds. The default is 3000.")]
  [DefaultValue(3000)]
  public int? rtmp_buffer
  {
    // Reads through the integer store; the DefaultValue(3000) attribute only mirrors the
    // definition's default of 3000 and does not change what this getter returns.
    get => Options.Int[nameof(rtmp_buffer)];
    // The definition bounds this option to 0 through int.MaxValue, but the setter passes any int?
    // straight to the store, so a negative value is not rejected here.
    set => Options.Int[nameof(rtmp_buffer)] = value;
  }

  /// <summary>
  /// Option rtmp_conn
  /// </summary>
  [Description("Append arbitrary AMF data to the Connect message")]
  public string rtmp_conn
  {
    // Stored as one string under "rtmp_conn"; the setter does not split or parse the AMF text.
    get => Options.String[nameof(rtmp_conn)];
    set => Options.String[nameof(rtmp_conn)] = value;
  }

  /// <summary>
  /// Option rtmp_flashver
  /// </summary>
  [Description("Version of the Flash plugin used to run the SWF player.")]
  public string rtmp_flashver
  {
    // Uses the same string-store pattern as rtmp_app, keyed "rtmp_flashver".
    get => Options.String[nameof(rtmp_flashver)];
    set => Options.String[nameof(rtmp_flashver)] = value;
  }

  /// <summary>
  /// Option rtmp_flush_interval
  /// </summary>
  [Description("Number of packets flushed in the same request (RTMPT only).")]
  [DefaultValue(10)]
  public int? rtmp_flush_interval
  {
    // This is one of the few options defined with only the Encoding flag, so it has no decode-side
    // meaning in the definition list.
    get => Options.Int[nameof(rtmp_flush_interval)];
    // The definition range is 0 through int.MaxValue, with a default of 10 packets.
    set => Options.Int[nameof(rtmp_flush_interval)] = value;
  }

  /// <summary>
  /// Option rtmp_live
  /// + Enums: [any, rtmp_liveEnum.any], [live, rtmp_liveEnum.live], [recorded, rtmp_liveEnum.recorded]
  /// </summary>
  [Description("Specify that the media is a live stream.")]
  [DefaultValue(-2)]
  public rtmp_liveEnum? rtmp_live
  {
    // Stored as a plain int and cast back to the nullable enum, so -1 reads as live and null stays
    // null; an int with no enum member, for example 5, still casts without error to an undefined
    // rtmp_liveEnum value.
    get => (rtmp_liveEnum?)Options.Int[nameof(rtmp_live)];
    // Converts the enum back to its underlying number before storing, for example recorded becomes
    // 0 and any becomes -2, matching the keys of the EnumValueCollection in the definition.
    set => Options.Int[nameof(rtmp_live)] = (int?)value;
  }

  /// <summary>
  /// Option rtmp_pageurl
  /// </summary>
  [Description("URL of the web page in which the media was embedded. By default no value will be sent.")]
  public string rtmp_pageurl
  {
    // Decoding-only in the definition; the getter reads the string store like the other URL
    // options.
    get => Options.String[nameof(rtmp_pageurl)];
    set => Options.String[nameof(rtmp_pageurl)] = value;
  }

  /// <summary>
  /// Option rtmp_playpath
  /// </summary>
  [Description("Stream identifier to play or to publish")]
  public string rtmp_playpath
  {
    // Its definition carries both flags, because the same identifier names the stream to play or
    // to publish.
    get => Options.String[nameof(rtmp_playpath)];
    set => Options.String[nameof(rtmp_playpath)] = value;
  }

  /// <summary>
  /// Option rtmp_subscribe
  /// </summary>
  [Description("Name of live stream to subscribe to. Defaults to rtmp_playpath.")]
  public string rtmp_subscribe
  {
    // The definition's text says it falls back to rtmp_playpath, but this property does not
    // perform that fallback and returns only what is stored under "rtmp_subscribe".
    get => Options.String[nameof(rtmp_subscribe)];
    set => Options.String[nameof(rtmp_subscribe)] = value;
  }

  /// <summary>
  /// Option rtmp_swfhash
  /// </summary>
  [Description("SHA256 hash of the decompressed SWF file (32 bytes).")]
  public string rtmp_swfhash
  {
    // Although typed as string, this value is kept in the Binary store, matching its
    // OptionDefBinary definition; the definition describes a 32-byte hash.
    get => Options.Binary[nameof(rtmp_swfhash)];
    // The setter does not check the length of the value against the 32 bytes named in the
    // definition.
    set => Options.Binary[nameof(rtmp_swfhash)] = value;
  }

  /// <summary>
  /// Option rtmp_swfsize
  /// </summary>
  [Description("Size of the decompressed SWF file, required for SWFVerification.")]
  [DefaultValue(0)]
  public int? rtmp_swfsize
  {
    // Reads an int; the definition range is 0 through int.MaxValue with a default of 0.
    get => Options.Int[nameof(rtmp_swfsize)];
    set => Options.Int[nameof(rtmp_swfsize)] = value;
  }

  /// <summary>
  /// Option rtmp_swfurl
  /// </summary>
  [Description("URL of the SWF player. By default no value will be sent")]
  public string rtmp_swfurl
  {
    // Another string-store property, defined for both encoding and decoding.
    get => Options.String[nameof(rtmp_swfurl)];
    set => Options.String[nameof(rtmp_swfurl)] = value;
  }

  /// <summary>
  /// Option rtmp_swfverify
  /// </summary>
  [Description("URL to player swf file, compute hash/size automatically.")]
  public string rtmp_swfverify
  {
    // Decoding-only; the definition text says hash and size are computed from this URL, which sets
    // it apart from supplying rtmp_swfhash and rtmp_swfsize by hand.
    get => Options.String[nameof(rtmp_swfverify)];
    set => Options.String[nameof(rtmp_swfverify)] = value;
  }

  /// <summary>
  /// Option rtmp_tcurl
  /// </summary>
  [Description("URL of the target stream. Defaults to proto://host[:port]/app.")]
  public string rtmp_tcurl
  {
    get => Options.String[nameof(rtmp_tcurl)];
    set => Options.String[nameof(rtmp_tcurl)] = value;
  }

  /// <summary>
  /// Option rtmp_listen
  /// </summary>
  [Description("Listen for incoming rtmp connections")]
  [DefaultValue(0)]
  public int? rtmp_listen
  {
    // Kept under its own key "rtmp_listen", separate from the listen option, even though both
    // share one description.
    get => Options.Int[nameof(rtmp_listen)];
    set => Options.Int[nameof(rtmp_listen)] = value;
  }

  /// <summary>
  /// Option listen
  /// </summary>
  [Description("Listen for incoming rtmp connections")]
  [DefaultValue(0)]
  public int? listen
  {
    // Independent store entry "listen"; setting it leaves rtmp_listen unchanged.
    get => Options.Int[nameof(listen)];
    set => Options.Int[nameof(listen)] = value;
  }

  /// <summary>
  /// Option tcp_nodelay
  /// </summary>
  [Description("Use TCP_NODELAY to disable Nagle's algorithm")]
  [DefaultValue(0)]
  public int? tcp_nodelay
  {
    // The definition limits this to 0 or 1, acting as an off/on switch.
    get => Options.Int[nameof(tcp_nodelay)];
    // Any int? reaches the store unchanged; the 0..1 range lives only in the definition.
    set => Options.Int[nameof(tcp_nodelay)] = value;
  }

  /// <summary>
  /// Option timeout
  /// </summary>
  [Description("Maximum timeout (in seconds) to wait for incoming connections. -1 is infinite. Implies -rtmp_listen 1")]
  [DefaultValue(-1)]
  public int? timeout
  {
    // The definition default is -1, which its description calls infinite; the allowed range spans
    // all int values.
    get => Options.Int[nameof(timeout)];
    // Setting this does not write rtmp_listen, even though the description says it implies
    // listening.
    set => Options.Int[nameof(timeout)] = value;
  }
}
}

/*
 * Describes a demuxer keyed "sdp" with no extensions and six options. The options are declared
 * once in a static collection and passed to DemuxerBase. Two of them are flag sets: their
 * properties convert between the string form in the Flags store and nested [Flags] enums with
 * ParseAsFlags and ToFlagsString. The other four go through the Duration, String and Int indexers
 * of the inherited Options, each keyed by the property's own name.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.Demuxers
{
  /// <summary>
  /// SDP
  /// </summary>
  [Serializable]
  public sealed class sdp : DemuxerBase
  {
    #region Fields

    /// <summary>
    /// Used by every definition and every flag value except buffer_size.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding;
    /// <summary>
    /// Marks an option as both encoding and decoding; only buffer_size uses it.
    /// </summary>
    private const AvOptionFlags ConstFlags2 = AvOptionFlags.Encoding | AvOptionFlags.Decoding;
    private const string ConstKey = "sdp";
    private const string ConstDescription = "SDP";

    private static readonly string[] ConstExtensions =
    {
    };

    #endregion Fields

    #region Constructors

    public sdp() : base(ConstKey, ConstDescription, ConstExtensions, OptionDefinitions)
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Static, so it is built before the constructor passes it to the base. Both -1 integer
    /// defaults use -1 as their lower bound argument, so -1 is an allowed value. listen_timeout's
    /// default of 10 is described as seconds.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
    {
            new OptionDefFlags("sdp_flags", "SDP flags", null, ConstFlags1, new FlagValueCollection()
            {
                {"filter_src", "only receive packets from the negotiated peer IP", ConstFlags1 },
                {"custom_io", "use custom I/O", ConstFlags1 },
                {"rtcp_to_source", "send RTCP packets to the source address of received packets", ConstFlags1 },
            }),
            new OptionDefDuration("listen_timeout", "set maximum timeout (in seconds) to wait for incoming connections", 10, ConstFlags1),
            new OptionDefString("localaddr", "local address", null, ConstFlags1),
            new OptionDefFlags("allowed_media_types", "set media types to accept from the server", null, ConstFlags1, new FlagValueCollection()
            {
                {"video", "Video", ConstFlags1 },
                {"audio", "Audio", ConstFlags1 },
                {"data", "Data", ConstFlags1 },
                {"subtitle", "Subtitle", ConstFlags1 },
            }),
            new OptionDefInt("reorder_queue_size", "set number of packets to buffer for handling of reordered packets", -1, ConstFlags1, -1, int.MaxValue),
            new OptionDefInt("buffer_size", "Underlying protocol send/receive buffer size", -1, ConstFlags2, -1, int.MaxValue),
        };

    #endregion Properties

    #region Options

    /// <summary>
    /// The sdp_flags
    /// </summary>
    [Description("SDP flags")]
    [DefaultValue(null)]
    public sdp_flagsEnum? sdp_flags
    {
      // Reads the stored flag string and parses it into sdp_flagsEnum, so the enum members must
      // stay in step with the flag names declared for sdp_flags.
      get { return Options.Flags[nameof(sdp_flags)].ParseAsFlags<sdp_flagsEnum>(); }
      // Converts the enum back to its flag string before storing it. For example, filter_src |
      // rtcp_to_source is 1 | 4 = 5, which covers those two flags.
      set { Options.Flags[nameof(sdp_flags)] = value.ToFlagsString(); }
    }

    /// <summary>
    /// The listen_timeout
    /// </summary>
    [Description("Set maximum timeout (in seconds) to wait for incoming connections")]
    [DefaultValue(10)]
    public TimeSpan? listen_timeout
    {
      // Stored as a nullable TimeSpan through the Duration indexer, while the declared default is
      // the plain number 10.
      get { return Options.Duration[nameof(listen_timeout)]; }
      set { Options.Duration[nameof(listen_timeout)] = value; }
    }

    /// <summary>
    /// The local address
    /// </summary>
    [Description("Local address")]
    public string localaddr
    {
      // The only string option; no default is declared, so it holds whatever was set or what the
      // store returns for an absent key.
      get { return Options.String[nameof(localaddr)]; }
      set { Options.String[nameof(localaddr)] = value; }
    }

    /// <summary>
    /// The allowed_media_types
    /// </summary>
    [Description("Set media types to accept from the server")]
    [DefaultValue(null)]
    public allowed_media_typesEnum? allowed_media_types
    {
      // Same round trip as sdp_flags, using allowed_media_typesEnum and the "allowed_media_types"
      // flag string.
      get { return Options.Flags[nameof(allowed_media_types)].ParseAsFlags<allowed_media_typesEnum>(); }
      set { Options.Flags[nameof(allowed_media_types)] = value.ToFlagsString(); }
    }

    /// <summary>
    /// The reorder_queue_size
    /// </summary>
    [Description("Set number of packets to buffer for handling of reordered packets")]
    [DefaultValue(-1)]
    public int? reorder_queue_size
    {
      // Default -1, which is also the lowest value declared in its definition.
      get { return Options.Int[nameof(reorder_queue_size)]; }
      set { Options.Int[nameof(reorder_queue_size)] = value; }
    }

    /// <summary>
    /// The buffer_size
    /// </summary>
    [Description("Underlying protocol send/receive buffer size")]
    [DefaultValue(-1)]
    public int? buffer_size
    {
      // Shares the -1 default and lower bound with reorder_queue_size, but its definition carries
      // the combined encoding and decoding flags.
      get { return Options.Int[nameof(buffer_size)]; }
      set { Options.Int[nameof(buffer_size)] = value; }
    }

    #endregion Options

    #region Enums

    /// <summary>
    /// Each member takes its own bit, so values combine by OR. none = 0 stands for no flag set, and
    /// the three flags together give 1 | 2 | 4 = 7.
    /// </summary>
    [Flags]
    public enum sdp_flagsEnum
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
      /// Use custom I/O
      /// </summary>
      [Description("Use custom I/O")]
      custom_io = 1 << 1,

      /// <summary>
      /// Send RTCP packets to the source address of received packets
      /// </summary>
      [Description("Send RTCP packets to the source address of received packets")]
      rtcp_to_source = 1 << 2,
    }

    /// <summary>
    /// Bits 0 to 3 follow the order of the flag values declared for allowed_media_types. For
    /// example, video | audio is 1 | 2 = 3, and all four together are 15.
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
      subtitle = 1 << 3,
    }

    #endregion Enums
  }
}

/*
 * Describes the ASF output format to MuxerBase. It uses three extensions, including the key "asf",
 * the MIME type video/x-ms-asf, and msmpeg4v3 and wmav2 as default codecs, and it exposes one
 * integer option, packet_size, as a property.
 */
namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class asf : MuxerBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
    private const string ConstKey = "asf";
    private const string ConstDescription = "ASF (Advanced / Active Streaming Format)";
    private static readonly string[] ConstExtensions = { ConstKey, "wmv", "wma" };
    private const string ConstMimeType = "video/x-ms-asf";
    private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.msmpeg4v3;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.wmav2;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;

    #region Constructors

    public asf() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    /// <summary>
    /// packet_size defaults to 3200 and is bounded from 100 to 65536.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefInt("packet_size", "Packet size", 3200, ConstFlags1, 100, 65536)
    };

    #endregion

    #region Properties

    /// <summary>
    /// Packet size
    /// </summary>
    [Description("Packet size")]
    [DefaultValue(3200)]
    public int? packet_size
    {
        // The property maps to the "packet_size" definition through nameof, so a value set here is
        // stored under that key in Options.Int.
        get => Options.Int[nameof(packet_size)];
        set => Options.Int[nameof(packet_size)] = value;
    }

    #endregion
}

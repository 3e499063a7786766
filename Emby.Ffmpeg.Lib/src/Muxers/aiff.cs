/*
 * Describes the AIFF output format to MuxerBase: its key, description, file extensions, MIME type,
 * default video and audio codecs and two encoding options. Typed properties read and write those
 * options by name in the shared Options store.
 */
namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class aiff : MuxerBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
    private const string ConstKey = "aiff";
    private const string ConstDescription = "Audio IFF";
    /// <summary>
    /// Four extensions are passed to the base, and the key "aiff" is one of them.
    /// </summary>
    private static readonly string[] ConstExtensions = { "aif", "aiff", "afc", "aifc" };
    private const string ConstMimeType = "audio/aiff";
    private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.png;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16be;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;

    #region Constructors

    public aiff() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    /// <summary>
    /// The default for write_id3v2 is given twice, as false and as the string from
    /// false.ToString(). id3v2_version defaults to 4 and is bounded to 3 through 4.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
    {
        new OptionDefBool("write_id3v2", "Enable ID3 tags writing.", false, false.ToString(), ConstFlags1),
        new OptionDefInt("id3v2_version", "Select ID3v2 version to write. Currently 3 and 4 are supported.", 4, ConstFlags1, 3, 4)
    };

    #endregion

    #region Properties

    /// <summary>
    /// Enable ID3 tags writing.
    /// </summary>
    [Description("Enable ID3 tags writing.")]
    [DefaultValue(false)]
    public bool? write_id3v2
    {
        // The option key comes from nameof, so renaming this property changes the key and it no
        // longer matches the "write_id3v2" definition.
        get => Options.Bool[nameof(write_id3v2)];
        set => Options.Bool[nameof(write_id3v2)] = value;
    }

    /// <summary>
    /// Select ID3v2 version to write. Currently 3 and 4 are supported.
    /// </summary>
    [Description("Select ID3v2 version to write. Currently 3 and 4 are supported.")]
    [DefaultValue(4)]
    public int? id3v2_version
    {
        get => Options.Int[nameof(id3v2_version)];
        set => Options.Int[nameof(id3v2_version)] = value;
    }

    #endregion
}

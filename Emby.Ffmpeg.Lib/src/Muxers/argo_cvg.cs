/*
 * Describes the "argo_cvg" output format to MuxerBase, using the extension "cvg", adpcm_psx as the
 * default audio codec and no MIME type. It exposes one boolean encoding option, skip_rate_check,
 * through a property over the shared Options store.
 */
namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class argo_cvg : MuxerBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
    private const string ConstKey = "argo_cvg";
    private const string ConstDescription = "Argonaut Games CVG";
    private static readonly string[] ConstExtensions = { "cvg" };
    private static readonly VideoMediaTypes? ConstVideoCodec = default;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.adpcm_psx;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;
    private const string ConstMimeType = default;

    #region Constructors

    public argo_cvg() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    /// <summary>
    /// The default appears here both as false and as the string from false.ToString(), and the
    /// DefaultValue attribute on the property repeats it a third time.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefBool("skip_rate_check", "skip sample rate check", false, false.ToString(), ConstFlags1)
    };

    #endregion

    #region Properties

    /// <summary>
    /// Skip sample rate check
    /// </summary>
    [Description("Skip sample rate check")]
    [DefaultValue(false)]
    public bool? skip_rate_check
    {
        // The key comes from nameof, so it matches the definition name only as long as the
        // property keeps this name.
        get => Options.Bool[nameof(skip_rate_check)];
        set => Options.Bool[nameof(skip_rate_check)] = value;
    }

    #endregion
}

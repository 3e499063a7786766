/*
 * Describes the "argo_asf" output format to MuxerBase with an empty extension list, no MIME type
 * and no default codecs. It exposes three encoding options, the major version, the minor version
 * and an embedded name, as properties over the shared Options store.
 */
namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class argo_asf : MuxerBase
{
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
    private const string ConstKey = "argo_asf";
    private const string ConstDescription = "Argonaut Games ASF";
    /// <summary>
    /// The array is empty rather than null, so the base receives zero extensions.
    /// </summary>
    private static readonly string[] ConstExtensions = { };
    private static readonly VideoMediaTypes? ConstVideoCodec = default;
    private static readonly AudioMediaTypes? ConstAudioCodec = default;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;
    private const string ConstMimeType = default;

    #region Constructors

    /// <summary>
    /// OptionDefinitions is declared further down, but as a static property it is fully initialized
    /// before any instance constructor passes it to the base.
    /// </summary>
    public argo_asf() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Properties

    /// <summary>
    /// Override file major version.
    /// </summary>
    [Description("Override file major version")]
    [DefaultValue(2)]
    public int? version_major
    {
        get => Options.Int[nameof(version_major)];
        set => Options.Int[nameof(version_major)] = value;
    }

    /// <summary>
    /// Override file minor version.
    /// </summary>
    [Description("Override file minor version")]
    [DefaultValue(1)]
    public int? version_minor
    {
        get => Options.Int[nameof(version_minor)];
        set => Options.Int[nameof(version_minor)] = value;
    }

    /// <summary>
    /// Embedded file name (max 8 characters).
    /// </summary>
    [Description("Embedded file name (max 8 characters)")]
    public string name
    {
        // Unlike the two version options, name has no default in its definition and no
        // DefaultValue attribute.
        get => Options.String[nameof(name)];
        set => Options.String[nameof(name)] = value;
    }

    #endregion

    #region Static fields

    /// <summary>
    /// Both versions are bounded to 0 through 65535. Their defaults, 2 and 1, match the
    /// DefaultValue attributes on the properties.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
    {
        new OptionDefInt("version_major", "override file major version", 2, ConstFlags1, 0, 65535),
        new OptionDefInt("version_minor", "override file minor version", 1, ConstFlags1, 0, 65535),
        new OptionDefString("name", "embedded file name (max 8 characters)", default, ConstFlags1)
    };

    #endregion
}

/*
 * Registers the 3GPP AMR output format with MuxerBase, using the extension "amr", the MIME type
 * "audio/amr" and amr_nb as the default audio codec. No video or subtitle default is set and the
 * option collection is empty, so the class has no option properties.
 */
namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class amr : MuxerBase
{
    private const string ConstKey = "amr";
    private const string ConstDescription = "3GPP AMR";
    private static readonly string[] ConstExtensions = { "amr" };
    private const string ConstMimeType = "audio/amr";
    private static readonly VideoMediaTypes? ConstVideoCodec = default;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.amr_nb;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;

    #region Constructors

    public amr() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

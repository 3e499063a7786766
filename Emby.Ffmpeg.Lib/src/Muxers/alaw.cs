/*
 * Registers the raw A-law PCM output format with MuxerBase, using the single extension "al" and
 * pcm_alaw as its only default codec. No MIME type is set and the option collection is empty, so
 * the class exposes no option properties.
 */
namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class alaw : MuxerBase
{
    private const string ConstKey = "alaw";
    private const string ConstDescription = "PCM A-law";
    private static readonly string[] ConstExtensions = { "al" };
    private static readonly VideoMediaTypes? ConstVideoCodec = default;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_alaw;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;
    private const string ConstMimeType = default;

    #region Constructors

    public alaw() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

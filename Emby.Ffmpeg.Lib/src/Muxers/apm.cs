/*
 * Registers the APM output format with MuxerBase using only a key, a description and the "apm"
 * extension. The MIME type and all three default codecs keep their default values, and the option
 * collection is empty.
 */
namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class apm : MuxerBase
{
    private const string ConstKey = "apm";
    private const string ConstDescription = "Ubisoft Rayman 2 APM";
    private static readonly string[] ConstExtensions = { "apm" };
    private static readonly VideoMediaTypes? ConstVideoCodec = default;
    private static readonly AudioMediaTypes? ConstAudioCodec = default;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;
    private const string ConstMimeType = default;

    #region Constructors

    public apm() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

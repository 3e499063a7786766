/*
 * Registers the AMV output format with MuxerBase, using the extension "amv" and the MIME type
 * "video/amv". Its default codecs are amv for video and adpcm_ima_amv for audio, and the option
 * collection is empty, so the class has no option properties.
 */
namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class amv : MuxerBase
{
    private const string ConstKey = "amv";
    private const string ConstDescription = "AMV";
    private static readonly string[] ConstExtensions = { "amv" };
    private const string ConstMimeType = "video/amv";
    private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.amv;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.adpcm_ima_amv;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;

    #region Constructors

    public amv() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

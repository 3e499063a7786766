/*
 * Registers the raw aptX output format with MuxerBase, using the extension "aptx" and aptx as the
 * default audio codec. No MIME type and no video or subtitle default are set, and the option
 * collection is empty, so the class defines no option properties.
 */
namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class aptx : MuxerBase
{
    private const string ConstKey = "aptx";
    private const string ConstDescription = "raw aptX (Audio Processing Technology for Bluetooth)";
    private static readonly string[] ConstExtensions = { "aptx" };
    private static readonly VideoMediaTypes? ConstVideoCodec = default;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aptx;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;
    private const string ConstMimeType = default;

    #region Constructors

    public aptx() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

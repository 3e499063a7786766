/*
 * Registers the raw aptX HD output format with MuxerBase. Its key "aptx_hd" differs from its only
 * extension "aptxhd", and its default audio codec is aptx_hd. No MIME type or other default codec
 * is set, and no options are defined.
 */
namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class aptx_hd : MuxerBase
{
    private const string ConstKey = "aptx_hd";
    private const string ConstDescription = "raw aptX HD (Audio Processing Technology for Bluetooth)";
    private static readonly string[] ConstExtensions = { "aptxhd" };
    private static readonly VideoMediaTypes? ConstVideoCodec = default;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aptx_hd;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = default;
    private const string ConstMimeType = default;

    #region Constructors

    public aptx_hd() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }

    #endregion

    #region Static fields

    public static OptionDefCollection OptionDefinitions { get; } = new();

    #endregion
}

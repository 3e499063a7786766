/*
 * Decoder selection: automatic, automatic system, forced system, or forced FFmpeg software
 * decoding.
 */
namespace Emby.WinInteropPlayer.Options.Enums;

public enum WmpVideoDecoderMode
{
    Automatic,
    AutomaticSystemDecoder,
    ForceSystemDecoder,
    ForceFFmpegSoftwareDecoder
}

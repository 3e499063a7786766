/*
 * Converts the player's own decoder-mode and HDR enums to the FFmpegInteropX enums, mapping each
 * member to the member of the same name. Values outside the listed members, such as an integer
 * cast to the enum, throw ArgumentOutOfRangeException instead of being mapped.
 */
using System;
using Emby.WinInteropPlayer.Options.Enums;
using FFmpegInteropX;

namespace Emby.WinInteropPlayer.Options.Core;

internal static class OptionsExtensions
{
    public static VideoDecoderMode ToNative(this WmpVideoDecoderMode mode)
    {
        switch (mode)
        {
            case WmpVideoDecoderMode.Automatic:
                return VideoDecoderMode.Automatic;
            case WmpVideoDecoderMode.AutomaticSystemDecoder:
                return VideoDecoderMode.AutomaticSystemDecoder;
            case WmpVideoDecoderMode.ForceSystemDecoder:
                return VideoDecoderMode.ForceSystemDecoder;
            case WmpVideoDecoderMode.ForceFFmpegSoftwareDecoder:
                return VideoDecoderMode.ForceFFmpegSoftwareDecoder;
            default:
                // Any value not matched by a case above lands here, and the exception carries that
                // value.
                throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
        }
    }

    public static HdrSupport ToNative(this WmpHdrSupport mode)
    {
        switch (mode)
        {
            case WmpHdrSupport.Automatic:
                return HdrSupport.Automatic;
            case WmpHdrSupport.Enabled:
                return HdrSupport.Enabled;
            case WmpHdrSupport.Disabled:
                return HdrSupport.Disabled;
            default:
                // Same rule as the decoder mode: an unlisted value is reported rather than mapped
                // to a default.
                throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
        }
    }
}

/*
 * Describes the a64 muxer to MuxerBase: its key, its description, the extension in two letter
 * cases, no MIME type, and a64_multi as the video codec with no audio or subtitle codec. No
 * options are declared, so the static OptionDefinitions collection stays empty and every instance
 * is built with that same object.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class a64 : MuxerBase
{
    private const string ConstKey = "a64";
    private const string ConstDescription = "a64 - video for Commodore 64";
    private const string? ConstMimeType = null;
    private static readonly string[] ConstExtensions = { "a64", "A64" };

    private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.a64_multi;
    private static readonly AudioMediaTypes? ConstAudioCodec = null;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

    public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new();

    public a64() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec,
        OptionDefinitions)
    {
    }
}

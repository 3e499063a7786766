/*
 * Defines the null muxer for MuxerBase, pairing wrapped_avframe video with pcm_s16le audio and no
 * subtitle codec. Its extension array is empty, so it lists no file extension, and its MIME type
 * is null. OptionDefinitions is an empty static collection passed to every instance.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class @null : MuxerBase
{
    private const string ConstKey = "null";
    private const string ConstDescription = "raw null video";
    private const string? ConstMimeType = null;
    private static readonly string[] ConstExtensions = { };

    private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.wrapped_avframe;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.pcm_s16le;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

    public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new();

    public @null() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec,
        OptionDefinitions)
    {
    }
}

/*
 * Registers the raw AC-3 muxer with MuxerBase by passing fixed values: key ac3, one extension, the
 * audio/x-ac3 MIME type and ac3 as its only codec, with video and subtitle left null.
 * OptionDefinitions is an empty static collection shared by all instances, because no options are
 * declared.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class ac3 : MuxerBase
{
    private const string ConstKey = "ac3";
    private const string ConstDescription = "raw AC-3";
    private const string? ConstMimeType = "audio/x-ac3";
    private static readonly string[] ConstExtensions = { "ac3" };

    private static readonly VideoMediaTypes? ConstVideoCodec = null;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.ac3;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

    public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new();

    public ac3() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec,
        OptionDefinitions)
    {
    }
}

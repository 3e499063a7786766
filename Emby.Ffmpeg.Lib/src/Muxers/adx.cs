/*
 * Supplies MuxerBase with the CRI ADX muxer's fixed metadata: key and extension adx, no MIME type,
 * adpcm_adx as the audio codec and no video or subtitle codec. With no options defined, the static
 * OptionDefinitions collection is empty, and the same object is handed to every constructor call.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class adx : MuxerBase
{
    private const string ConstKey = "adx";
    private const string ConstDescription = "CRI ADX";
    private const string? ConstMimeType = null;
    private static readonly string[] ConstExtensions = { "adx" };

    private static readonly VideoMediaTypes? ConstVideoCodec = null;
    private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.adpcm_adx;
    private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

    public static Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new();

    public adx() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec,
        OptionDefinitions)
    {
    }
}

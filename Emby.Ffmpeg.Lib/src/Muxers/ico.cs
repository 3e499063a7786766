/*
 * Registers the "ico" muxer for Microsoft Windows ICO output by passing a fixed key, description,
 * one extension, MIME type and stream types to MuxerBase. Video is the non-null Unknown type,
 * while audio and subtitle are null.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class ico : MuxerBase
{
    private const string ConstKey = "ico";
    private const string ConstDescription = "Microsoft Windows ICO";
    private const string ConstMimeType = "image/vnd.microsoft.icon";

    static readonly string[] ConstExtensions = { "ico" };
    static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.Unknown;
    static readonly AudioMediaTypes? ConstAudioCodec = null;
    static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

    /// <summary>
    /// Empty and static, so every instance shares this single collection.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
        
    public ico() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }
}

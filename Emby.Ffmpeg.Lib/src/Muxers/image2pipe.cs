/*
 * Describes the piped image2 sequence muxer. It uses the same video-only stream setup as image2,
 * but passes no file extensions, no MIME type and no option definitions to MuxerBase.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class image2pipe : MuxerBase
{
    private const string ConstKey = "image2pipe";
    private const string ConstDescription = "piped image2 sequence";

    private const string ConstMimeType = null;

    /// <summary>
    /// An empty array rather than null, so MuxerBase receives a list with zero extensions.
    /// </summary>
    static readonly string[] ConstExtensions = new string[] { };
    static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.Unknown;
    static readonly AudioMediaTypes? ConstAudioCodec = null;
    static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

    public static OptionDefCollection OptionDefinitions { get; } = new();
        
    public image2pipe() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }
}

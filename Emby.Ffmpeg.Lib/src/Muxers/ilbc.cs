/*
 * Describes the iLBC storage muxer. Its constructor passes the "ilbc" key, the "lbc" extension, an
 * audio MIME type and the ilbc audio stream type to MuxerBase, leaving video and subtitle null.
 */
using System;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.Muxers;

[Serializable]
public sealed class ilbc : MuxerBase
{
    private const string ConstKey = "ilbc";
    private const string ConstDescription = "iLBC storage";
    private const string ConstMimeType = "audio/iLBC";

    static readonly string[] ConstExtensions = { "lbc" };
    static readonly VideoMediaTypes? ConstVideoCodec = null;
    static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.ilbc;
    static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;

    /// <summary>
    /// Holds no option definitions and, being static, is one collection shared by all instances.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
        
    public ilbc() : base(ConstKey, ConstDescription, ConstExtensions, ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec, OptionDefinitions) { }
}

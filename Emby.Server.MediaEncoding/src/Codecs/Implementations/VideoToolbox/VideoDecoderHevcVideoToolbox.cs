/*
 * Describes the VideoToolbox H.265 decoder entry. It gives its base no device info, profile list
 * or command generator, and it returns no ffmpeg decoder object.
 */
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.VideoToolbox;

public sealed class VideoDecoderHevcVideoToolbox : VideoDecoderH264Base
{
    public VideoDecoderHevcVideoToolbox()
        : base(null, null, null)
    {

        Name = "VideoToolbox H.265";
    }

    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
    {
        return null;
    }

    public override string SecondaryFrameworkCodec => "exp";

    /// <summary>
    /// VideoToolboxProvider looks this key up in ffmpeg's decoder table to decide whether to offer
    /// the entry.
    /// </summary>
    public override string FrameworkCodec => "hevc_videotoolbox";
}

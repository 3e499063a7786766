/*
 * Describes the VideoToolbox MPEG-4 decoder entry. It gives its base no device info, profile list
 * or command generator, and it returns no ffmpeg decoder object.
 */
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.VideoToolbox;

public sealed class VideoDecoderMpeg4VideoToolbox : VideoDecoderH264Base
{
    public VideoDecoderMpeg4VideoToolbox()
        : base(null, null, null)
    {

        Name = "VideoToolbox Mpeg4";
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
    public override string FrameworkCodec => "mpeg4_videotoolbox";
}

/*
 * Builds the default codec-selection argument for a stream from the codec's FrameworkCodec.
 */
using Emby.Server.MediaEncoding.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Validation;
using MediaBrowser.Controller.Codecs;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs
{
    public class VideoCommandsDefault : IVideoCodecCommands
    {
        public virtual string GetCodecBaseParameters(VideoCodecBase codecBase, EncoderSetting setting, string streamSpecifier)
        {
            // For example, streamSpecifier "v:0" with FrameworkCodec "libx264" gives "-c:v:0
            // libx264".
            return string.Format("-c:{0} {1}",
                streamSpecifier,
                codecBase.FrameworkCodec);
        }
    }
}

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;

namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// Keeps the video codecs that the codec providers offer and picks them for a transcoding.
    /// </summary>
    public interface ICodecManager
    {
        bool IsInitializationCompleted { get; }

        VideoDecoderBase VideoDecoderStreamCopy { get; }

        VideoEncoderBase VideoEncoderStreamCopy { get; }

        Task Init(IEnumerable<ICodecProvider> codecProviders);

        IList<VideoCodecBase> GetVideoCodecs();

        /// <summary>
        /// Hardware codecs need a licence; false while it is not granted.
        /// </summary>
        Task<bool> AllowHardwareAcceleration(CancellationToken cancellationToken);

        IEnumerable<ConfiguredVideoEncoder> FindVideoEncoders(VideoMediaTypes mediaType, EncodingOptions encodingOptions, ValidationLog log, CodecParameterContext parameterContext, bool allowHardware, bool enabledOnly);

        IEnumerable<ConfiguredVideoDecoder> FindVideoDecoders(VideoMediaTypes mediaType, EncodingOptions encodingOptions, ValidationLog log, bool allowHardware, bool enabledOnly);
    }
}

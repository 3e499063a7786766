using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Emby.Media.Model.Containers;
using Emby.Server.MediaEncoding.Encoder;
using Emby.TV.Dtv.Model.Base;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Channels;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.System;
using CollectionType = MediaBrowser.Controller.Channels.CollectionType;

namespace Emby.TV.TsProcessor.Hls.HlsTranscoding
{
    /// <summary>
    /// Builds the media source and the encoding job of a decoded TV program, for sessions that get no
    /// job from the server.
    /// </summary>
    public class TvPlaybackHelper : CommonBase
    {
        public TvPlaybackHelper(IServiceRoot serviceRoot)
            : base(serviceRoot, nameof(TvPlaybackHelper))
        {
        }

        /// <summary>The program's streams become the media streams of an infinite transport stream source.</summary>
        public static MediaSourceInfo CreateMediaSourceInfo(string name, string id, TvChannelStreams streams)
        {
            return new MediaSourceInfo
            {
                Id = id,
                Container = "ts",
                Protocol = MediaProtocol.Http,
                IsInfiniteStream = true,
                MediaStreams = streams?.Streams.Select(e => e.OriginalStream).Where(e => e != null).ToList() ?? new List<MediaStream>(),
            };
        }

        /// <summary>An HLS job over the source, with the stream info's first target video codec (h264 when none).</summary>
        public EncodingJobInfo CreateEncodingJobInfo(SimpleRequest request, MediaSourceInfo mediaSource, StreamInfo streamInfo, CollectionType collectionType, string liveStreamId, CancellationToken cancellationToken)
        {
            IServerApplicationHost appHost = GetService<IServerApplicationHost>();
            return new EncodingJobInfo(GetLogger(), appHost.Resolve<IMediaSourceManager>(), TranscodingJobType.Hls)
            {
                BaseRequest = request,
                MediaSource = mediaSource,
                IsVideoRequest = mediaSource.MediaStreams.Any(e => e.Type == MediaStreamType.Video),
                OutputVideoCodec = streamInfo?.TargetVideoCodec?.FirstOrDefault() ?? "h264",
                OutputContainer = "ts",
            };
        }
    }
}

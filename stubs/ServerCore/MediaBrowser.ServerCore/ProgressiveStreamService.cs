// Stand-in for the server core: progressive audio and video streams of a library item, encoded by the media encoder into
// a file that is sent whole and then deleted.
using System.IO;
using System.Threading.Tasks;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace MediaBrowser.ServerCore
{
    [Route("/Audio/{Id}/stream.{Container}", "GET")]
    [Route("/Audio/{Id}/stream", "GET")]
    [Authenticated]
    public class GetAudioStream : EncodingJobOptions
    {
    }

    [Route("/Videos/{Id}/stream.{Container}", "GET")]
    [Authenticated]
    public class GetVideoStream : EncodingJobOptions
    {
    }

    public class ProgressiveStreamService : IService, IRequiresRequest
    {
        private readonly IMediaEncoder _mediaEncoder;
        private readonly IHttpResultFactory _resultFactory;

        public ProgressiveStreamService(IMediaEncoder mediaEncoder, IHttpResultFactory resultFactory)
        {
            _mediaEncoder = mediaEncoder;
            _resultFactory = resultFactory;
        }

        public IRequest Request { get; set; }

        public async Task<object> Get(GetAudioStream request)
        {
            CheckOutput(request);
            return await GetFileResult(await _mediaEncoder.EncodeAudio(request, null, Request.CancellationToken).ConfigureAwait(false)).ConfigureAwait(false);
        }

        public async Task<object> Get(GetVideoStream request)
        {
            CheckOutput(request);
            return await GetFileResult(await _mediaEncoder.EncodeVideo(request, null, Request.CancellationToken).ConfigureAwait(false)).ConfigureAwait(false);
        }

        /// <summary>The encoded file goes to the core's own temporary folder.</summary>
        private static void CheckOutput(EncodingJobOptions request)
        {
            request.OutputDirectory = null;
        }

        /// <summary>
        /// The encoded file is sent only once it has been written in full; the server's own
        /// progressive streams send ffmpeg's output while it is still being written.
        /// </summary>
        private Task<object> GetFileResult(string path)
        {
            return _resultFactory.GetStaticFileResult(Request, new StaticFileResultOptions { Path = path, OnComplete = () => File.Delete(path), OnError = () => File.Delete(path) });
        }
    }
}

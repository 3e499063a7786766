/*
 * Bundles what opening a stream produced: the HTTP response, a disposable context object, the
 * requested and response URLs, the content type and the media protocol, all set once by the
 * constructor and read-only afterwards.
 */
using System;
using MediaBrowser.Common.Net;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.MediaInfo;

namespace Emby.LiveTV.TunerHosts
{
    public sealed class OpenStreamResult
    {
        public OpenStreamResult(
            HttpResponseInfo responseInfo,
            IDisposable conectionContext,
            string originalUrl,
            string responseUrl,
            string contentType,
            MediaProtocol mediaProtocol)
        {
            ResponseInfo = responseInfo;
            ConectionContext = conectionContext;
            OriginalUrl = originalUrl;
            ResponseUrl = responseUrl;
            ContentType = contentType;
            MediaProtocol = mediaProtocol;
        }

        public HttpResponseInfo ResponseInfo { get; }

        /// <summary>
        /// This class only stores the disposable as given and never disposes it itself.
        /// </summary>
        public IDisposable ConectionContext { get; }

        public string OriginalUrl { get; }

        public string ResponseUrl { get; }

        public string ContentType { get; }

        public MediaProtocol MediaProtocol { get; }
    }
}

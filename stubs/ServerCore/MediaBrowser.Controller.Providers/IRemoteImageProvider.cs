// Stand-in for the server core: an image provider of a remote source; images download through GetImageResponse.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Providers
{
    public interface IRemoteImageProvider : IImageProvider
    {
        IEnumerable<ImageType> GetSupportedImages(BaseItem item);

        Task<HttpResponseInfo> GetImageResponse(string url, CancellationToken cancellationToken);
    }
}

/*
 * Supplies movie artwork from TVDB. GetImages works only when the movie already carries a
 * non-blank Tvdb id. In that case it asks the shared TvdbMovieProvider instance to load the cached
 * or downloaded movie record, then hands the record's artworks to the inherited GetImages
 * overload. A missing record or a file error gives an empty list, and GetImageResponse downloads a
 * chosen image URL with the injected HTTP client.
 */
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.Movies;
using MediaBrowser.Controller.Providers;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Providers;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using System.IO;
using System;

namespace Tvdb
{
    public class TvdbMovieImageProvider : BaseImageProvider, IRemoteImageProviderWithOptions
    {
        private readonly IHttpClient _httpClient;

        public TvdbMovieImageProvider(IHttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public bool Supports(BaseItem item)
        {
            return item is Movie;
        }

        public IEnumerable<ImageType> GetSupportedImages(BaseItem item)
        {
            return new List<ImageType>
            {
                ImageType.Primary,
                ImageType.Banner,
                ImageType.Backdrop,
                ImageType.Logo,
                ImageType.Thumb
            };
        }

        public async Task<IEnumerable<RemoteImageInfo>> GetImages(RemoteImageFetchOptions options, CancellationToken cancellationToken)
        {
            IEnumerable<RemoteImageInfo> result;

            var item = options.Item;

            // Without a Tvdb id there is nothing to look up, and no title search is done here, so
            // the empty list is returned.
            if (TvdbMovieProvider.IsValidMovie(item.ProviderIds))
            {
                LibraryOptions libraryOptions = options.LibraryOptions;
                string imageLanguage = item.GetPreferredImageLanguage(libraryOptions);
                try
                {
                    // Relies on TvdbMovieProvider.Current, which is set when that provider is
                    // constructed. The image language is passed along, but the record's file path
                    // depends only on the id.
                    MovieData info = await TvdbMovieProvider.Current.EnsureMovieInfo(item.GetProviderId(MetadataProviders.Tvdb), imageLanguage, options.DirectoryService, cancellationToken).ConfigureAwait(false);
                    if (info != null)
                    {
                        result = GetImages(info.artworks);
                        return result;
                    }
                }
                catch (FileNotFoundException)
                {
                }
                catch (IOException)
                {
                }
            }

            result = Array.Empty<RemoteImageInfo>();
            return result;
        }

        public Task<HttpResponseInfo> GetImageResponse(string url, CancellationToken cancellationToken)
        {
            return _httpClient.GetResponse(new HttpRequestOptions
            {
                CancellationToken = cancellationToken,
                Url = url
            });
        }
    }
}

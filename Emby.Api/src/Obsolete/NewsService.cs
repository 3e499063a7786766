/*
 * Answers the hidden, unauthenticated GET /News/Product route with a result that carries no news
 * of its own.
 */
using System.Diagnostics.CodeAnalysis;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Services;

namespace Emby.Api.Obsolete
{
    /// <summary>
    /// Unauthenticated lets clients reach this route without signing in.
    /// </summary>
    [Route(
        "/News/Product",
        "GET",
        Summary = "Gets the latest product news.",
        IsHidden = true)]
    [Unauthenticated]
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Obsolete")]
    public sealed class GetProductNews : IReturn
    {
    }

    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
    public sealed class NewsService : BaseApiService
    {
        public object Get(GetProductNews request)
        {
            // The request has no fields, so nothing is read from it; each call returns a new
            // QueryResult left at its defaults.
            return new QueryResult<MediaBrowser.Model.Dto.NameValuePair>();
        }
    }
}

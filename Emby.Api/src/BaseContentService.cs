/*
 * Finds a user's resumable (partly played) items by turning the request's media types, item types
 * and parent into one library query. GetResumeItems first turns a lone "Video" or "Audio" media
 * type into item types. With no parent given, it then picks the user's top-level libraries that
 * fit those types, skipping excluded folders. Item types that no chosen library can hold are
 * pruned. A Series or MusicAlbum parent replaces the parent filter with a series key or an album
 * id. The finished query runs through LibraryManager.GetItemsResult on the caller's data context.
 */
#nullable disable

#pragma warning disable CS1591

using System;
using System.Linq;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.Audio;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Querying;

namespace Emby.Api
{
    /// <summary>
    /// Class BaseContentService.
    /// </summary>
    public abstract class BaseContentService : BaseApiService
    {
        /// <summary>
        /// Gets the items based on a query.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="excludeFolderIds">The exclude folder ids.</param>
        /// <param name="excludeFolderIdStrings">The exclude folder ids strings.</param>
        /// <param name="isNextUpQuery">IsNextUpQuery.</param>
        /// <param name="user">The user.</param>
        /// <param name="options">The DtoOptions.</param>
        /// <param name="dataContext">The data context.</param>
        /// <returns>QueryResult{BaseItem}.</returns>
        protected QueryResult<BaseItem> GetResumeItems(
            BaseItemsRequest request,
            long[] excludeFolderIds,
            string[] excludeFolderIdStrings,
            bool isNextUpQuery,
            User user,
            DtoOptions options,
            IDataContext dataContext)
        {
            // Read once so that every GetChildren and GetCollectionType call in the library
            // lookups below uses the same request cancellation.
            var currentToken = Request.CancellationToken;

            // The checks below treat 0 as "no parent requested", and only in that case are
            // ancestor libraries chosen automatically.
            var requestedParentId = LibraryManager.GetInternalId(request.ParentId, dataContext);

            var parents = Array.Empty<BaseItem>();
            var mediaTypes = request.GetMediaTypes();
            var includeItemTypes = request.GetIncludeItemTypes();
            // Set whenever ancestors were picked from the user's libraries; combined with an empty
            // parents array it makes the method return an empty result instead of querying.
            var libraryModeQuery = false;
            // Trailers are removed whatever the request asks, so a request for only "Trailer" ends
            // up with no item types at this point.
            includeItemTypes = includeItemTypes.Except(new[] { "Trailer" }, StringComparer.OrdinalIgnoreCase).ToArray();

            // A lone "Video" media type is exchanged for item types: the media filter is cleared
            // and, when no item types were given, the four video kinds are used. For example,
            // MediaTypes=Video with no types becomes Movie, Episode, MusicVideo, Video.
            if (mediaTypes.Length == 1 && string.Equals(mediaTypes[0], "Video", StringComparison.OrdinalIgnoreCase))
            {
                mediaTypes = Array.Empty<string>();
                if (includeItemTypes.Length == 0)
                {
                    includeItemTypes = new[] { "Movie", "Episode", "MusicVideo", "Video" };
                }
            }

            // A lone "Audio" media type is handled the same way: the media filter is cleared, and
            // the item types default to Audio only when none were given.
            if (mediaTypes.Length == 1 && string.Equals(mediaTypes[0], "Audio", StringComparison.OrdinalIgnoreCase))
            {
                mediaTypes = Array.Empty<string>();
                if (includeItemTypes.Length == 0)
                {
                    includeItemTypes = new[] { "Audio" };
                }
            }

            // Any query that includes Audio is forced to a next-up query, which later skips the
            // DatePlayed ordering. Without a parent, ancestors are limited to audiobook libraries
            // and to music libraries whose options enable audio resume.
            if (includeItemTypes.Contains("Audio", StringComparer.OrdinalIgnoreCase))
            {
                isNextUpQuery = true;
                if (requestedParentId.Equals(0))
                {
                    parents = LibraryManager.GetUserRootFolder().GetChildren(new InternalItemsQuery(user) { IncludeLiveTVView = false, AllowDynamicChildren = false }, dataContext, currentToken)
                        .OfType<CollectionFolder>()
                        .Where(i => !excludeFolderIdStrings.Contains(i.IdString, StringComparer.OrdinalIgnoreCase) && !excludeFolderIdStrings.Contains(i.InternalId.ToString(System.Globalization.CultureInfo.InvariantCulture), StringComparer.OrdinalIgnoreCase))
                        .Where(i => !excludeFolderIds.Contains(i.InternalId))
                        .Where(i =>
                            CollectionType.AudioBooks.Span.Equals(i.GetCollectionType(dataContext, currentToken).AsSpan(), StringComparison.OrdinalIgnoreCase)
                            || (CollectionType.Music.Span.Equals(i.GetCollectionType(dataContext, currentToken).AsSpan(), StringComparison.OrdinalIgnoreCase) && i.GetLibraryOptions(dataContext, currentToken).EnableAudioResume))
                        .ToArray();

                    libraryModeQuery = true;
                }
            }
            else if (includeItemTypes.Contains("Movie", StringComparer.OrdinalIgnoreCase)
                || includeItemTypes.Contains("Episode", StringComparer.OrdinalIgnoreCase)
                || includeItemTypes.Contains("MusicVideo", StringComparer.OrdinalIgnoreCase)
                || includeItemTypes.Contains("Video", StringComparer.OrdinalIgnoreCase))
            {
                // For video types without a parent, a top-level child is kept if no exclusion
                // matches its id string, its invariant internal id text or its internal id. It
                // must also fit one of the video collection types.
                if (requestedParentId.Equals(0))
                {
                    parents = LibraryManager.GetUserRootFolder().GetChildren(new InternalItemsQuery(user) { IncludeLiveTVView = false, AllowDynamicChildren = false }, dataContext, currentToken)
                        .Where(i => !excludeFolderIdStrings.Contains(i.IdString, StringComparer.OrdinalIgnoreCase) && !excludeFolderIdStrings.Contains(i.InternalId.ToString(System.Globalization.CultureInfo.InvariantCulture), StringComparer.OrdinalIgnoreCase))
                        .Where(i => !excludeFolderIds.Contains(i.InternalId))
                        .Where(i =>
                        {
                            // Children that carry no collection type at all are kept, as are
                            // libraries whose collection type is empty.
                            if (i is not IHasCollectionType cType)
                            {
                                return true;
                            }

                            var collectionType = cType.GetCollectionType(dataContext, currentToken).AsSpan();
                            return CollectionType.HomeVideos.Span.Equals(collectionType, StringComparison.OrdinalIgnoreCase)
                                || CollectionType.Movies.Span.Equals(collectionType, StringComparison.OrdinalIgnoreCase)
                                || CollectionType.MusicVideos.Span.Equals(collectionType, StringComparison.OrdinalIgnoreCase)
                                || CollectionType.TvShows.Span.Equals(collectionType, StringComparison.OrdinalIgnoreCase)
                                || collectionType.IsEmpty;
                        })
                        .ToArray();

                    libraryModeQuery = true;
                }
            }
            else if (requestedParentId.Equals(0) && (excludeFolderIdStrings.Length > 0 || excludeFolderIds.Length > 0))
            {
                // For other item types, ancestors are built only when a folder exclusion was
                // given. Every non-excluded Folder child is then used, without checking its
                // collection type. With no exclusions, parents stays empty and no ancestor limit
                // is applied.
                var allParents = LibraryManager.GetUserRootFolder().GetChildren(new InternalItemsQuery(user) { IncludeLiveTVView = false, AllowDynamicChildren = false }, dataContext, currentToken);

                parents = allParents.Where(i => i is Folder)
                .Where(i => !excludeFolderIdStrings.Contains(i.IdString, StringComparer.OrdinalIgnoreCase) && !excludeFolderIdStrings.Contains(i.InternalId.ToString(System.Globalization.CultureInfo.InvariantCulture), StringComparer.OrdinalIgnoreCase))
                .Where(i => !excludeFolderIds.Contains(i.InternalId))
                .ToArray();

                libraryModeQuery = true;
            }

            // With no parent requested and every candidate library filtered out, an empty result
            // is returned instead of running the query with an empty Ancestors list.
            if (requestedParentId.Equals(0) && libraryModeQuery && parents.Length == 0)
            {
                return new QueryResult<BaseItem>();
            }

            // Kept so the check below can tell "every requested type was pruned" apart from "no
            // types were requested".
            var includeItemTypeCountBeforePruning = includeItemTypes.Length;
            if (parents.Length > 0)
            {
                // Pruning runs only when every ancestor has a collection type, and drops each item
                // type that no ancestor fits. Movie and Episode also survive a library with an
                // empty collection type. For example, a single TvShows library with types Movie,
                // Episode, MusicVideo, Video leaves only Episode.
                if (parents.All(i => i is IHasCollectionType))
                {
                    if (!parents.OfType<IHasCollectionType>().Any(i => CollectionType.MusicVideos.Span.Equals(i.GetCollectionType(dataContext, currentToken).AsSpan(), StringComparison.OrdinalIgnoreCase)))
                    {
                        includeItemTypes = includeItemTypes.Except(new[] { "MusicVideo" }, StringComparer.OrdinalIgnoreCase).ToArray();
                    }

                    if (!parents.OfType<IHasCollectionType>().Any(i => CollectionType.HomeVideos.Span.Equals(i.GetCollectionType(dataContext, currentToken).AsSpan(), StringComparison.OrdinalIgnoreCase)))
                    {
                        includeItemTypes = includeItemTypes.Except(new[] { "Video" }, StringComparer.OrdinalIgnoreCase).ToArray();
                    }

                    if (!parents.OfType<IHasCollectionType>().Any(i => CollectionType.Movies.Span.Equals(i.GetCollectionType(dataContext, currentToken).AsSpan(), StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(i.GetCollectionType(dataContext, currentToken))))
                    {
                        includeItemTypes = includeItemTypes.Except(new[] { "Movie" }, StringComparer.OrdinalIgnoreCase).ToArray();
                    }

                    if (!parents.OfType<IHasCollectionType>().Any(i => CollectionType.TvShows.Span.Equals(i.GetCollectionType(dataContext, currentToken).AsSpan(), StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(i.GetCollectionType(dataContext, currentToken))))
                    {
                        includeItemTypes = includeItemTypes.Except(new[] { "Episode" }, StringComparer.OrdinalIgnoreCase).ToArray();
                    }
                }
            }

            // If pruning emptied the item types and no media type filter remains, the query would
            // have no type filter at all, so an empty result is returned.
            if (mediaTypes.Length == 0 && includeItemTypes.Length == 0 && includeItemTypeCountBeforePruning > 0)
            {
                return new QueryResult<BaseItem>();
            }

            // The default of false filters out items hidden from resume. A series or album parent
            // sets this to null, so that filter is dropped there.
            bool? isVirtualUnaired = false;
            string seriesUniqueKey = null;
            var albumIds = Array.Empty<long>();

            // The parent is loaded as an item so its type can be tested; with no ParentId it stays
            // null and the parent filter is off.
            var requestedParent = string.IsNullOrEmpty(request.ParentId) ? null : LibraryManager.GetItemById(request.ParentId, dataContext);
            var filterParent = requestedParent;

            // For a Series parent, episodes are matched by the series' presentation key rather
            // than by Parent. The item types become Episode alone, overriding the earlier pruning.
            if (requestedParent is Series)
            {
                seriesUniqueKey = requestedParent.PresentationUniqueKey;
                isVirtualUnaired = null;
                filterParent = null;
                includeItemTypes = new[] { nameof(Episode) };
            }
            else if (requestedParent is MusicAlbum)
            {
                // For a MusicAlbum parent, tracks are matched by album id rather than by Parent,
                // and the item types become Audio alone.
                albumIds = new[] { requestedParent.InternalId };
                isVirtualUnaired = null;
                filterParent = null;
                includeItemTypes = new[] { nameof(Audio) };
            }

            var excludeItemTypes = request.GetExcludeItemTypes();

            // Ancestors holds the libraries picked above and is empty when a parent was given.
            // Parent is null for a series or album, whose own filters take its place.
            var query = new InternalItemsQuery(user)
            {
                IsResumable = true,
                StartIndex = request.StartIndex,
                Limit = request.Limit,
                Parent = filterParent,
                Recursive = true,
                DtoOptions = options,
                MediaTypes = mediaTypes,
                EnableTotalRecordCount = request.EnableTotalRecordCount,
                Ancestors = parents,
                IncludeItemTypes = includeItemTypes,
                ExcludeItemTypes = excludeItemTypes,
                SearchTerm = request.SearchTerm,
                MatchAnyWord = request.MatchAnyWord,
                IsHiddenFromResume = isVirtualUnaired,
                IsNextUpQuery = isNextUpQuery,
                SeriesPresentationUniqueKey = seriesUniqueKey,
                AlbumIds = albumIds
            };

            // Queries that are not next-up are ordered by DatePlayed, most recent first. Next-up
            // queries, including those forced by an Audio item type, keep the order GetItemsResult
            // returns.
            if (!query.IsNextUpQuery)
            {
                query.OrderBy = new[] { "DatePlayed" }
                    .Select(i => new ValueTuple<string, SortOrder>(i, SortOrder.Descending))
                    .ToArray();
            }

            return LibraryManager.GetItemsResult(query, dataContext, Request.CancellationToken);
        }
    }
}

/*
 * Serves authenticated lookups that list the distinct values found on library items chosen by the
 * shared item filters. These values are tags, containers, type names, years, extended video types,
 * stream codecs, layouts, languages and first-letter prefixes. Two POST endpoints add or remove
 * tags on one item. Each list handler passes GetTagItems a mapping from an item to strings.
 * GetTagItems fetches the matching items unpaged through GetItems, drops blank values, merges
 * duplicates ignoring case, sorts them, and then pages the names. Stream handlers reuse that path
 * after filtering each item's media streams by type, while prefix handlers return a plain array of
 * first letters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Services;

namespace Emby.Api.UserLibrary
{
    /// <summary>
    /// These requests add no fields of their own. Filtering comes from BaseItemsRequest, and each
    /// route decides which value is listed.
    /// </summary>
    [Route("/Tags", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetTags : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/Containers", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetContainers : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    /// <summary>
    /// Values are the runtime class names of the matching items.
    /// </summary>
    [Route("/ItemTypes", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetItemTypes : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    /// <summary>
    /// The prefix routes return a plain array instead of a QueryResult, so no total record count
    /// comes back.
    /// </summary>
    [Route("/Items/Prefixes", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetPrefixes : BaseItemsRequest, IReturn<NameValuePair[]>
    {
    }

    /// <summary>
    /// The handler overwrites IncludeItemTypes with MusicArtist, so a caller-supplied type filter
    /// is ignored here.
    /// </summary>
    [Route("/Artists/Prefixes", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetArtistPrefixes : BaseItemsRequest, IReturn<NameValuePair[]>
    {
    }

    /// <summary>
    /// Years are rendered with the invariant culture, and items without a production year add
    /// nothing.
    /// </summary>
    [Route("/Years", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetYears : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/AudioCodecs", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetAudioCodecs : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/AudioLayouts", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetAudioLayouts : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/StreamLanguages", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetStreamLanguages : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
        /// <summary>
        /// This is the only extra filter here. It picks which kind of media stream the languages
        /// are read from.
        /// </summary>
        public MediaStreamType StreamType { get; set; }
    }

    [Route("/ExtendedVideoTypes", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetExtendedVideoTypes : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/VideoCodecs", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetVideoCodecs : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/SubtitleCodecs", "GET", Summary = "Gets items based on a query.")]
    public sealed class GetSubtitleCodecs : BaseItemsRequest, IReturn<QueryResult<TagItem>>
    {
    }

    [Route("/Items/{Id}/Tags/Add", "POST", Summary = "Adds new tags to an item")]
    public sealed class AddTags : IReturnVoid
    {
        /// <summary>
        /// The item id is bound from the URL path, and the tags are bound from the request body.
        /// </summary>
        [ApiMember(Name = "Id", Description = "Item Id", IsRequired = true, DataType = "string", ParameterType = "path")]
        public string Id { get; set; }

        /// <summary>
        /// Tags start as an empty array, so a body that omits them adds nothing.
        /// </summary>
        [ApiMember(Name = "Id", Description = "Tags to add", IsRequired = true, DataType = "string", ParameterType = "body")]
        public NameIdPair[] Tags { get; set; } = Array.Empty<NameIdPair>();
    }

    /// <summary>
    /// Removal uses POST on its own path rather than DELETE on the add path.
    /// </summary>
    [Route("/Items/{Id}/Tags/Delete", "POST", Summary = "Removes tags from an item")]
    public sealed class RemoveTags : IReturnVoid
    {
        /// <summary>
        /// The id is bound from the path and the tag names from the body, as for AddTags.
        /// </summary>
        [ApiMember(Name = "Id", Description = "Item Id", IsRequired = true, DataType = "string", ParameterType = "path")]
        public string Id { get; set; }

        /// <summary>
        /// Tags are matched by name only, ignoring case; the pair's id is never consulted.
        /// </summary>
        [ApiMember(Name = "Id", Description = "Tags to add", IsRequired = true, DataType = "string", ParameterType = "body")]
        public NameIdPair[] Tags { get; set; } = Array.Empty<NameIdPair>();
    }

    /// <summary>
    /// Each list holds the distinct values (ignoring case, sorted by name) of the items that the
    /// request's filters select below its parent, or in the whole library; paging applies to the
    /// values.
    /// </summary>
    [Authenticated]
    public sealed class SearchService : BaseApiService
    {
        /// <summary>
        /// An item can add several values here, because its whole tag array is flattened into the
        /// list.
        /// </summary>
        public object Get(GetTags request) => ToOptimizedResult(GetTagItems(request, i => i.Tags));

        public object Get(GetContainers request) => ToOptimizedResult(GetTagItems(request, i => new[] { i.Container }));

        public object Get(GetItemTypes request) => ToOptimizedResult(GetTagItems(request, i => new[] { i.GetType().Name }));

        /// <summary>
        /// A missing year becomes a null string through the conditional call, and GetTagItems then
        /// filters it out.
        /// </summary>
        public object Get(GetYears request) => ToOptimizedResult(GetTagItems(request, i => new[] { i.ProductionYear?.ToString(CultureInfo.InvariantCulture) }));

        public object Get(GetExtendedVideoTypes request) => ToOptimizedResult(GetTagItems(request, i => new[] { i.ExtendedVideoType }));

        public object Get(GetAudioCodecs request) => ToOptimizedResult(GetStreamValues(request, MediaStreamType.Audio, s => s.Codec));

        public object Get(GetAudioLayouts request) => ToOptimizedResult(GetStreamValues(request, MediaStreamType.Audio, s => s.ChannelLayout));

        public object Get(GetVideoCodecs request) => ToOptimizedResult(GetStreamValues(request, MediaStreamType.Video, s => s.Codec));

        public object Get(GetSubtitleCodecs request) => ToOptimizedResult(GetStreamValues(request, MediaStreamType.Subtitle, s => s.Codec));

        public object Get(GetStreamLanguages request) => ToOptimizedResult(GetStreamValues(request, request.StreamType, s => s.Language));

        public object Get(GetPrefixes request) => ToOptimizedResult(GetPrefixValues(request));

        public object Get(GetArtistPrefixes request)
        {
            // This is set before the query is built, so GetItems sees it like any other request
            // filter.
            request.IncludeItemTypes = "MusicArtist";

            return ToOptimizedResult(GetPrefixValues(request));
        }

        public void Post(AddTags request)
        {
            var item = GetItem(request.Id);

            // Existing tags come first, so Distinct keeps their spelling. For example, ["Rock"]
            // plus "rock" and " " gives ["Rock"]. Blank tags already on the item are dropped too.
            item.Tags = item.Tags
                .Concat(request.Tags.Select(i => i.Name))
                .Where(i => !string.IsNullOrWhiteSpace(i))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToArray();
            // The changed tag array is only kept once the item is saved here.
            LibraryManager.UpdateItem(item);
        }

        public void Post(RemoveTags request)
        {
            var item = GetItem(request.Id);

            // Each existing tag is checked against every requested name. For example,
            // ["Live","Rock"] with "live" leaves ["Rock"], and names that are not present are
            // ignored.
            item.Tags = item.Tags
                .Where(i => !request.Tags.Any(t => string.Equals(t.Name, i, StringComparison.OrdinalIgnoreCase)))
                .ToArray();
            LibraryManager.UpdateItem(item);
        }

        private BaseItem GetItem(string id)
        {
            // An unknown id throws ResourceNotFoundException, so the tag handlers never work on a
            // null item.
            return LibraryManager.GetItemById(id) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, id);
        }

        private BaseItem[] GetItems(BaseItemsRequest request)
        {
            var user = GetUserForRequest(request.UserId, false);
            var query = GetItemsQuery(null, request, GetDtoOptions(AuthorizationContext, request), user, LibraryManager, null);

            // Recursive makes items in nested folders count as well as direct children.
            query.Recursive = true;
            // Paging is cleared because it must apply to the distinct values, not the items.
            // Otherwise a page of items could yield too few values and a wrong total.
            query.StartIndex = null;
            query.Limit = null;

            return LibraryManager.GetItemList(query);
        }

        private QueryResult<TagItem> GetTagItems(BaseItemsRequest request, Func<BaseItem, IEnumerable<string>> getValues)
        {
            // For example, items tagged ["Rock","jazz"] and ["rock",""] give ["jazz","Rock"]. The
            // blank is dropped, the first spelling seen is kept, and sorting ignores case.
            var names = GetItems(request)
                .SelectMany(getValues)
                .Where(i => !string.IsNullOrWhiteSpace(i))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .OrderBy(i => i, StringComparer.OrdinalIgnoreCase)
                .ToArray();

            // TotalRecordCount counts all distinct names before paging. With StartIndex 1 and
            // Limit 1, the example above returns only "Rock" with a total of 2.
            return new QueryResult<TagItem>
            {
                TotalRecordCount = names.Length,
                Items = names
                    .Skip(request.StartIndex ?? 0)
                    .Take(request.Limit ?? int.MaxValue)
                    .Select(i => new TagItem { Name = i })
                    .ToArray()
            };
        }

        private QueryResult<TagItem> GetStreamValues(BaseItemsRequest request, MediaStreamType type, Func<MediaStream, string> getValue)
        {
            // Items with no stream of the requested type contribute no values.
            return GetTagItems(request, i => i.MediaStreams.Where(s => s.Type == type).Select(getValue));
        }

        /// <summary>The first letters of the items' sort names, upper case.</summary>
        private NameValuePair[] GetPrefixValues(BaseItemsRequest request)
        {
            // Only one UTF-16 character is taken, and values are merged after upper-casing. For
            // example, sort names "abba", "Air" and "Blur" give "A" and "B", and the same letter
            // serves as both Name and Value.
            return GetItems(request)
                .Select(i => i.SortName ?? i.Name)
                .Where(i => !string.IsNullOrWhiteSpace(i))
                .Select(i => i.Substring(0, 1).ToUpperInvariant())
                .Distinct()
                .OrderBy(i => i, StringComparer.Ordinal)
                .Select(i => new NameValuePair { Name = i, Value = i })
                .ToArray();
        }
    }
}

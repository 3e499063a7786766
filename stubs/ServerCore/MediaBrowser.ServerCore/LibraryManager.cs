// Stand-in for the server core: the library, loaded from library.json in the data folder and queried in memory.
// The file is an array of items: {"Type": "Series", "InternalId": 2, "ParentId": 1, "Name": ..., other BaseItem
// members}; Type is the name of an item class (Folder, CollectionFolder, Series, Season, Episode, Movie, Studio, Tag...).
// An item's "UserData" holds each user's data of it, by user id: {"<user id>": {"Played": true, "PlaybackPositionTicks": ...}}.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using MediaBrowser.Common;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.ServerCore
{
    public partial class LibraryManager : ILibraryManager
    {
        private readonly object _lock = new object();
        private readonly Dictionary<long, BaseItem> _items = new Dictionary<long, BaseItem>();
        private readonly UserRootFolder _root = new UserRootFolder { Name = "Media Folders", InternalId = -1 };

        private readonly IApplicationHost _appHost;
        private readonly ILogger _logger;

        public LibraryManager(IServerApplicationPaths paths, ILogger logger, IApplicationHost appHost = null)
        {
            _appHost = appHost;
            _logger = logger;
            BaseItem.LibraryManager = this;
            _root.HoldingLibrary = this;
            var file = _libraryFile = Path.Combine(paths.DataPath, "library.json");
            if (!File.Exists(file))
            {
                return;
            }

            var itemTypes = typeof(BaseItem).Assembly.GetTypes().Where(t => typeof(BaseItem).IsAssignableFrom(t) && !t.IsAbstract)
                .ToDictionary(t => t.Name, StringComparer.OrdinalIgnoreCase);
            using var document = JsonDocument.Parse(File.ReadAllText(file));
            foreach (var element in document.RootElement.EnumerateArray())
            {
                var typeName = element.GetProperty("Type").GetString();
                if (!itemTypes.TryGetValue(typeName, out var type))
                {
                    logger.Info("Skipping library item of unknown type {0}", typeName);
                    continue;
                }

                var item = (BaseItem)element.Deserialize(type, JsonSerializer.Options);
                if (item.Id == Guid.Empty)
                {
                    item.Id = new Guid((int)item.InternalId, 0, 0, new byte[8]);
                }

                item.PresentationUniqueKey ??= item.GetClientId();
                item.HoldingLibrary = this;
                _items[item.InternalId] = item;
            }
        }

        public event EventHandler<ItemChangeEventArgs> ItemAdded;

        /// <summary>Adds an item, giving it the next id when it has none.</summary>
        public void CreateItem(BaseItem item)
        {
            lock (_lock)
            {
                if (item.InternalId == 0)
                {
                    item.InternalId = _items.Count == 0 ? 1 : _items.Keys.Max() + 1;
                }

                if (item.Id == Guid.Empty)
                {
                    item.Id = Guid.NewGuid();
                }

                item.HoldingLibrary = this;
                _items[item.InternalId] = item;
                Save();
            }

            ItemAdded?.Invoke(this, new ItemChangeEventArgs { Item = item });
        }

        /// <summary>
        /// Only this item's own entry is removed: what it holds stays in the library and no removal
        /// is reported. The server also removes the items under it and reports the removal.
        /// </summary>
        public void DeleteItem(BaseItem item)
        {
            lock (_lock)
            {
                _items.Remove(item.InternalId);
                Save();
            }
        }

        public BaseItem GetItemById(string id) => GetItemById(GetInternalId(id));

        public BaseItem GetItemById(string id, IDataContext dataContext) => GetItemById(id);

        public BaseItem GetItemById(long id)
        {
            if (id == _root.InternalId)
            {
                return _root;
            }

            lock (_lock)
            {
                return _items.TryGetValue(id, out var item) ? item : null;
            }
        }

        public long GetInternalId(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return 0;
            }

            if (long.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out var internalId))
            {
                return GetItemById(internalId) == null ? 0 : internalId;
            }

            return Guid.TryParse(id, out var guid) ? AllItems().FirstOrDefault(i => i.Id == guid)?.InternalId ?? 0 : 0;
        }

        public long GetInternalId(string id, IDataContext dataContext) => GetInternalId(id);

        public long[] GetInternalItemIds(InternalItemsQuery query) => Query(query).Select(i => i.InternalId).ToArray();

        public BaseItem[] GetItemList(InternalItemsQuery query) => Page(Query(query), query).ToArray();

        public QueryResult<BaseItem> GetItemsResult(InternalItemsQuery query, IDataContext dataContext, CancellationToken cancellationToken)
        {
            var all = Query(query).ToList();
            return new QueryResult<BaseItem> { Items = Page(all, query).ToArray(), TotalRecordCount = all.Count };
        }

        public IDataContext GetReadDataContext(CancellationToken cancellationToken) => new DataContext();

        public UserRootFolder GetUserRootFolder() => _root;

        public List<Folder> GetCollectionFolders(BaseItem item)
        {
            var libraries = new List<Folder>();
            for (var current = item; current != null; current = current.GetParent())
            {
                if (current is CollectionFolder library)
                {
                    libraries.Add(library);
                }
            }

            return libraries;
        }

        public LibraryOptions GetLibraryOptions(BaseItem item)
        {
            return (GetCollectionFolders(item).FirstOrDefault() as CollectionFolder)?.LibraryOptions ?? new LibraryOptions();
        }

        public Studio GetStudio(string name)
        {
            // A name that matches no studio item throws here. The server instead creates and saves
            // a studio item of that name.
            return AllItems().OfType<Studio>().FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, name);
        }

        public QueryResult<Tuple<BaseItem, ItemCounts>> GetStudios(InternalItemsQuery query)
        {
            var items = Query(new InternalItemsQuery(query.User) { Parent = query.Parent, Recursive = true, IncludeItemTypes = query.IncludeItemTypes, ExcludeItemTypes = query.ExcludeItemTypes }).ToList();
            var studios = AllItems().OfType<Studio>()
                .Select(s => Tuple.Create((BaseItem)s, items.Where(i => i.Studios.Contains(s.Name, StringComparer.OrdinalIgnoreCase)).ToList()))
                .Where(t => t.Item2.Count > 0)
                .Where(t => string.IsNullOrEmpty(query.SearchTerm) || t.Item1.Name.Contains(query.SearchTerm, StringComparison.OrdinalIgnoreCase))
                .OrderBy(t => t.Item1.SortName ?? t.Item1.Name, StringComparer.OrdinalIgnoreCase)
                .Select(t => Tuple.Create(t.Item1, Count(t.Item2)))
                .ToList();
            return new QueryResult<Tuple<BaseItem, ItemCounts>> { Items = Page(studios, query).ToArray(), TotalRecordCount = studios.Count };
        }

        private static ItemCounts Count(List<BaseItem> items)
        {
            return new ItemCounts
            {
                MovieCount = items.Count(i => i.GetType().Name == "Movie"),
                SeriesCount = items.Count(i => i.GetType().Name == "Series"),
                EpisodeCount = items.Count(i => i.GetType().Name == "Episode"),
                ItemCount = items.Count
            };
        }

        private List<BaseItem> AllItems()
        {
            lock (_lock)
            {
                return _items.Values.OrderBy(i => i.InternalId).ToList();
            }
        }

        private bool IsUnder(BaseItem item, BaseItem ancestor, bool recursive)
        {
            if (ancestor == _root)
            {
                return recursive || item.ParentId == 0;
            }

            for (var parent = item.GetParent(); parent != null; parent = recursive ? parent.GetParent() : null)
            {
                if (parent.InternalId == ancestor.InternalId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>The items that match each field of the query that is set, in the query's order.</summary>
        private IEnumerable<BaseItem> Query(InternalItemsQuery query)
        {
            var names = new Func<long[], string[]>(ids => (ids ?? Array.Empty<long>()).Select(GetItemById).Where(i => i != null).Select(i => i.Name).ToArray());
            var studios = names(query.StudioIds);
            var tags = names(query.TagIds);
            var genres = names(query.GenreIds);
            IEnumerable<BaseItem> items = AllItems();
            if (query.Parent != null)
            {
                items = items.Where(i => IsUnder(i, query.Parent, query.Recursive));
            }

            var excludedViews = query.ExcludeUserViewIdStrings ?? Array.Empty<string>();
            var now = DateTimeOffset.UtcNow;
            var usedTags = new Lazy<HashSet<string>>(() => new HashSet<string>(AllItems().SelectMany(i => i.Tags), StringComparer.OrdinalIgnoreCase));
            items = items.Where(i =>
                (query.User == null || IsAllowed(i, query.User))
                && (query.CollectionTypes.Length == 0 || GetCollectionFolders(i).OfType<CollectionFolder>().Any(f => query.CollectionTypes.Contains(f.CollectionType, StringComparer.OrdinalIgnoreCase)))
                && !GetCollectionFolders(i).Any(f => excludedViews.Contains(f.GetClientId(), StringComparer.OrdinalIgnoreCase) || excludedViews.Contains(f.IdString, StringComparer.OrdinalIgnoreCase))
                && (query.AlbumIds.Length == 0 || query.AlbumIds.Contains(i.ParentId))
                && (!query.IsPlayed.HasValue || (GetUserData(i, query.User)?.Played ?? false) == query.IsPlayed.Value)
                && (!query.IsFavorite.HasValue || (GetUserData(i, query.User)?.IsFavorite ?? false) == query.IsFavorite.Value)
                && (!query.IsResumable.HasValue || (GetUserData(i, query.User)?.PlaybackPositionTicks > 0) == query.IsResumable.Value)
                && (!query.IsHiddenFromResume.HasValue || (GetUserData(i, query.User)?.HideFromResume ?? false) == query.IsHiddenFromResume.Value)
                && (!query.IsInProgress.HasValue || (i.EndDate > now && (i.PremiereDate ?? i.DateCreated) <= now) == query.IsInProgress.Value)
                && (query.Ancestors.Length == 0 || query.Ancestors.Any(a => IsUnder(i, a, true)))
                && (query.ItemIds.Length == 0 || query.ItemIds.Contains(i.InternalId))
                && (query.IncludeItemTypes.Length == 0 || query.IncludeItemTypes.Contains(i.GetType().Name, StringComparer.OrdinalIgnoreCase))
                && !query.ExcludeItemTypes.Contains(i.GetType().Name, StringComparer.OrdinalIgnoreCase)
                && (query.MediaTypes.Length == 0 || query.MediaTypes.Contains(i.MediaType, StringComparer.OrdinalIgnoreCase))
                && (studios.Length == 0 || studios.Any(s => i.Studios.Contains(s, StringComparer.OrdinalIgnoreCase)))
                && (tags.Length == 0 || tags.Any(s => i.Tags.Contains(s, StringComparer.OrdinalIgnoreCase)))
                && (genres.Length == 0 || genres.Any(s => i.Genres.Contains(s, StringComparer.OrdinalIgnoreCase)))
                && (query.Years.Length == 0 || (i.ProductionYear.HasValue && query.Years.Contains(i.ProductionYear.Value)))
                && (string.IsNullOrEmpty(query.SearchTerm) || MatchesSearch(i.Name, query.SearchTerm, query.MatchAnyWord ?? false))
                && (query.SeriesPresentationUniqueKey == null || GetSeries(i)?.PresentationUniqueKey == query.SeriesPresentationUniqueKey)
                && (!query.IndexNumber.HasValue || i.IndexNumber == query.IndexNumber)
                && (!query.ParentIndexNumber.HasValue || i.ParentIndexNumber == query.ParentIndexNumber)
                && (!query.MinPremiereDate.HasValue || (i.PremiereDate.HasValue && i.PremiereDate >= query.MinPremiereDate))
                && (!query.IsFolder.HasValue || (i is Folder) == query.IsFolder.Value)
                && (!query.IsUnaired.HasValue || (i.PremiereDate.HasValue && i.PremiereDate > DateTimeOffset.UtcNow) == query.IsUnaired.Value)
                && (!query.IsLocked.HasValue || i.IsLocked == query.IsLocked.Value)
                && (!query.IsDeadTag.HasValue || IsDeadTag(i, usedTags) == query.IsDeadTag.Value));
            return Order(items, query.OrderBy, query.User);
        }

        /// <summary>A user who may not see all libraries sees the enabled ones (by client id or Guid) and what is outside any library.</summary>
        private bool IsAllowed(BaseItem item, User user)
        {
            var libraries = GetCollectionFolders(item);
            return user.Policy.EnableAllFolders || libraries.Count == 0
                || libraries.Any(f => user.Policy.EnabledFolders.Contains(f.GetClientId(), StringComparer.OrdinalIgnoreCase) || user.Policy.EnabledFolders.Contains(f.IdString, StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>The user's data of the item (its UserData entry under the user's id); null for none.</summary>
        private static UserItemData GetUserData(BaseItem item, User user)
        {
            return user == null || item.UserData == null ? null : item.UserData.FirstOrDefault(d => Guid.TryParse(d.Key, out var id) && id == user.Id).Value;
        }

        private static BaseItem GetSeries(BaseItem item)
        {
            for (var current = item; current != null; current = current.GetParent())
            {
                if (current.GetType().Name == "Series")
                {
                    return current;
                }
            }

            return null;
        }

        private static bool MatchesSearch(string name, string searchTerm, bool matchAnyWord)
        {
            name ??= string.Empty;
            return matchAnyWord
                ? searchTerm.Split(' ', StringSplitOptions.RemoveEmptyEntries).Any(w => name.Contains(w, StringComparison.OrdinalIgnoreCase))
                : name.Contains(searchTerm, StringComparison.OrdinalIgnoreCase);
        }

        private static IEnumerable<BaseItem> Order(IEnumerable<BaseItem> items, (string, SortOrder)[] orderBy, User user)
        {
            IOrderedEnumerable<BaseItem> ordered = null;
            foreach (var (field, order) in orderBy ?? Array.Empty<(string, SortOrder)>())
            {
                // Only the fields listed here order as named. Any other field, such as
                // CommunityRating or Random, falls back to sort name (or name) here, where the
                // server sorts by that field.
                Func<BaseItem, object> key = field switch
                {
                    "PremiereDate" => i => i.PremiereDate,
                    "DateCreated" => i => i.DateCreated,
                    "ProductionYear" => i => i.ProductionYear,
                    "IndexNumber" => i => i.IndexNumber,
                    "ParentIndexNumber" => i => i.ParentIndexNumber,
                    "DatePlayed" => i => GetUserData(i, user)?.LastPlayedDate,
                    _ => i => i.SortName ?? i.Name
                };
                ordered = ordered == null
                    ? (order == SortOrder.Descending ? items.OrderByDescending(key) : items.OrderBy(key))
                    : (order == SortOrder.Descending ? ordered.ThenByDescending(key) : ordered.ThenBy(key));
            }

            return ordered ?? items;
        }

        private static IEnumerable<T> Page<T>(IEnumerable<T> items, InternalItemsQuery query)
        {
            items = items.Skip(query.StartIndex ?? 0);
            return query.Limit.HasValue ? items.Take(query.Limit.Value) : items;
        }

        private sealed class DataContext : IDataContext
        {
            public void BeginTransaction()
            {
            }

            public void CommitTransaction()
            {
            }

            public void RollbackTransaction()
            {
            }

            public void Dispose()
            {
            }
        }
    }
}

// Stand-in for the server core: next-up episodes from the library and the user's played items.
using System.Linq;
using System.Threading;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.TV;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.TV
{
    public class TVSeriesManager : ITVSeriesManager
    {
        private readonly ILibraryManager _libraryManager;

        public TVSeriesManager(ILibraryManager libraryManager)
        {
            _libraryManager = libraryManager;
        }

        /// <summary>Per series (the query's one, or every series under its parent but outside the excluded libraries), the first unplayed episode after the last played one; specials aside.</summary>
        public QueryResult<BaseItem> GetNextUp(NextUpQuery query, User user, DtoOptions options, IDataContext dataContext, CancellationToken cancellationToken)
        {
            var series = query.SeriesId != 0
                ? new[] { _libraryManager.GetItemById(query.SeriesId) }
                : _libraryManager.GetItemList(new InternalItemsQuery(user)
                {
                    Parent = query.ParentId == 0 ? null : _libraryManager.GetItemById(query.ParentId),
                    Recursive = true,
                    IncludeItemTypes = new[] { nameof(Series) },
                    ExcludeUserViewIdStrings = query.ExcludeUserViewIdStrings
                });

            var items = series.OfType<Series>().Select(i => GetNextUp(i, user)).Where(i => i != null).ToArray();

            return new QueryResult<BaseItem>
            {
                TotalRecordCount = items.Length,
                Items = items.Skip(query.StartIndex ?? 0).Take(query.Limit ?? int.MaxValue).ToArray()
            };
        }

        private BaseItem GetNextUp(Series series, User user)
        {
            var episodes = _libraryManager.GetItemList(new InternalItemsQuery(user) { Parent = series, Recursive = true, IncludeItemTypes = new[] { nameof(Episode) } })
                .Where(i => (i.ParentIndexNumber ?? 0) != 0)
                .OrderBy(i => i.ParentIndexNumber)
                .ThenBy(i => i.IndexNumber)
                .ToList();
            var played = _libraryManager.GetInternalItemIds(new InternalItemsQuery(user) { Parent = series, Recursive = true, IncludeItemTypes = new[] { nameof(Episode) }, IsPlayed = true });

            var lastPlayed = episodes.FindLastIndex(i => played.Contains(i.InternalId));

            return lastPlayed < 0 ? null : episodes.Skip(lastPlayed + 1).FirstOrDefault(i => !played.Contains(i.InternalId));
        }
    }
}

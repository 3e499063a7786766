// Stand-in for the server core: a query of the library; the library applies each field that is set.
using System;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Entities
{
    public class InternalItemsQuery
    {
        public InternalItemsQuery()
        {
        }

        public InternalItemsQuery(User user)
        {
            User = user;
        }

        /// <summary>When set, only items this user may see.</summary>
        public User User { get; set; }
        public BaseItem Parent { get; set; }
        public bool Recursive { get; set; }
        public BaseItem[] Ancestors { get; set; } = Array.Empty<BaseItem>();
        public long[] ItemIds { get; set; } = Array.Empty<long>();
        public string[] IncludeItemTypes { get; set; } = Array.Empty<string>();
        public string[] ExcludeItemTypes { get; set; } = Array.Empty<string>();
        public string[] MediaTypes { get; set; } = Array.Empty<string>();
        public string[] CollectionTypes { get; set; } = Array.Empty<string>();
        public string[] ExcludeUserViewIdStrings { get; set; } = Array.Empty<string>();
        public long[] AlbumIds { get; set; } = Array.Empty<long>();
        public long[] GenreIds { get; set; } = Array.Empty<long>();
        public long[] StudioIds { get; set; } = Array.Empty<long>();
        public long[] TagIds { get; set; } = Array.Empty<long>();
        public int[] Years { get; set; } = Array.Empty<int>();
        public string SearchTerm { get; set; }
        public bool? MatchAnyWord { get; set; }
        public string SeriesPresentationUniqueKey { get; set; }
        public int? IndexNumber { get; set; }
        public int? ParentIndexNumber { get; set; }
        public DateTimeOffset? MinPremiereDate { get; set; }
        public bool? IsFolder { get; set; }
        public bool? IsFavorite { get; set; }
        public bool? IsPlayed { get; set; }
        public bool? IsResumable { get; set; }
        public bool? IsInProgress { get; set; }
        public bool? IsUnaired { get; set; }
        public bool? IsHiddenFromResume { get; set; }
        /// <summary>A dead tag is a tag that no item names.</summary>
        public bool? IsDeadTag { get; set; }
        public bool? IsLocked { get; set; }
        public bool IsNextUpQuery { get; set; }
        public bool? IsMovie { get; set; }
        public bool? IsSeries { get; set; }
        public bool? IsNews { get; set; }
        public bool? IsSports { get; set; }
        public bool? IsRepeat { get; set; }
        public bool? IncludeLiveTVView { get; set; }
        public bool? AllowDynamicChildren { get; set; }
        public (string, SortOrder)[] OrderBy { get; set; } = Array.Empty<(string, SortOrder)>();
        public int? StartIndex { get; set; }
        public int? Limit { get; set; }
        public string StartItem { get; set; }
        public bool EnableTotalRecordCount { get; set; } = true;
        public DtoOptions DtoOptions { get; set; }
    }
}

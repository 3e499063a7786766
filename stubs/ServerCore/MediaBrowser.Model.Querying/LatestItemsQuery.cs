// Stand-in for the server core: a latest-items query.
using System;

namespace MediaBrowser.Model.Querying
{
    public class LatestItemsQuery
    {
        public long UserId { get; set; }
        public long ParentId { get; set; }
        public bool GroupItems { get; set; }
        public string[] IncludeItemTypes { get; set; } = Array.Empty<string>();
        public string[] MediaTypes { get; set; } = Array.Empty<string>();
        public bool? IsPlayed { get; set; }
        public int? StartIndex { get; set; }
        public int? Limit { get; set; }
        public string StartItem { get; set; }
    }
}

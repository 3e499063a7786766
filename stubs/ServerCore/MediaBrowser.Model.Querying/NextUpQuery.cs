// Stand-in for the server core: a next-up query.
using System;

namespace MediaBrowser.Model.Querying
{
    public class NextUpQuery
    {
        public long UserId { get; set; }
        public long ParentId { get; set; }
        public long SeriesId { get; set; }
        public int? StartIndex { get; set; }
        public int? Limit { get; set; }
        public bool EnableTotalRecordCount { get; set; } = true;
        public string[] ExcludeUserViewIdStrings { get; set; } = Array.Empty<string>();
    }
}

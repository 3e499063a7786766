// Stand-in for the server core: one page of a query and the total count.
using System;

namespace MediaBrowser.Model.Querying
{
    public class QueryResult<T>
    {
        public T[] Items { get; set; } = Array.Empty<T>();

        public int TotalRecordCount { get; set; }
    }
}

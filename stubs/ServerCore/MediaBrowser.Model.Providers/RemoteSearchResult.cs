// Stand-in for the server core: an item as a metadata provider lists it.
using System;
using System.Collections.Generic;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Model.Providers
{
    public class RemoteSearchResult : IHasProviderIds
    {
        public string Name { get; set; }
        public string OriginalTitle { get; set; }
        public string Type { get; set; }
        public string Overview { get; set; }
        public Dictionary<string, string> ProviderIds { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public int? ProductionYear { get; set; }
        public int? IndexNumber { get; set; }
        public int? IndexNumberEnd { get; set; }
        public int? ParentIndexNumber { get; set; }
        public DateTimeOffset? PremiereDate { get; set; }
        public string SearchProviderName { get; set; }
    }
}

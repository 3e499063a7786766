// Stand-in for the server core: an item as the API sends it.
using System;
using System.Collections.Generic;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Model.Dto
{
    /// <summary>
    /// Only some of the fields of an item as the API sends it; the server's class also carries many
    /// others, such as image tags and user data.
    /// </summary>
    public class BaseItemDto
    {
        public string Name { get; set; }
        public string OriginalTitle { get; set; }
        public string ServerId { get; set; }
        public string Id { get; set; }
        public string Type { get; set; }
        public string Overview { get; set; }
        public DateTimeOffset? PremiereDate { get; set; }
        public int? ProductionYear { get; set; }
        public int? IndexNumber { get; set; }
        public int? IndexNumberEnd { get; set; }
        public int? ParentIndexNumber { get; set; }
        public Dictionary<string, string> ProviderIds { get; set; }
        public LocationType? LocationType { get; set; }
        public string SeriesId { get; set; }
        public string SeriesName { get; set; }
        public string SeriesPrimaryImageTag { get; set; }
        public string ParentThumbImageTag { get; set; }
        public string ParentThumbItemId { get; set; }
        public int? ChildCount { get; set; }
        public int? MovieCount { get; set; }
        public int? SeriesCount { get; set; }
        public int? EpisodeCount { get; set; }
    }
}

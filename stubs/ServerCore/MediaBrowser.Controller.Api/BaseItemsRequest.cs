// Stand-in for the server core: the common item-query fields of request classes (query string).
using System;
using System.Linq;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Api
{
    public class BaseItemsRequest : IHasDtoOptions
    {
        public string UserId { get; set; }
        public string ParentId { get; set; }
        public string Ids { get; set; }
        public int? StartIndex { get; set; }
        public int? Limit { get; set; }
        public bool? Recursive { get; set; }
        public string SearchTerm { get; set; }
        public bool? MatchAnyWord { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
        public string IncludeItemTypes { get; set; }
        public string ExcludeItemTypes { get; set; }
        public string MediaTypes { get; set; }
        public string Years { get; set; }
        public string GenreIds { get; set; }
        public string StudioIds { get; set; }
        public string TagIds { get; set; }
        public int? ParentIndexNumber { get; set; }
        public bool? IsFavorite { get; set; }
        public bool? IsPlayed { get; set; }
        public bool? IsFolder { get; set; }
        public bool? IsUnaired { get; set; }
        public bool? IsMovie { get; set; }
        public bool? IsSeries { get; set; }
        public bool? IsNews { get; set; }
        public bool? IsSports { get; set; }
        public bool? IsRepeat { get; set; }
        public string Fields { get; set; }
        public bool? EnableImages { get; set; }
        public bool? EnableUserData { get; set; }
        public int? ImageTypeLimit { get; set; }
        public string EnableImageTypes { get; set; }
        public bool EnableTotalRecordCount { get; set; } = true;

        public string[] GetMediaTypes() => Split(MediaTypes);

        public string[] GetIncludeItemTypes() => Split(IncludeItemTypes);

        public string[] GetExcludeItemTypes() => Split(ExcludeItemTypes);

        /// <summary>Comma-separated sort fields; each takes the sort order at its index, else the last one given, else ascending.</summary>
        public static (string, SortOrder)[] GetOrderBy(string sortBy, string sortOrder)
        {
            var orders = Split(sortOrder)
                .Select(i => Enum.TryParse(i, true, out SortOrder order) ? order : Model.Entities.SortOrder.Ascending)
                .ToArray();

            return Split(sortBy)
                .Select((field, index) => (field, orders.Length == 0 ? Model.Entities.SortOrder.Ascending : orders[Math.Min(index, orders.Length - 1)]))
                .ToArray();
        }

        /// <summary>Splits a comma- or pipe-separated list.</summary>
        public static string[] Split(string value)
        {
            return string.IsNullOrWhiteSpace(value)
                ? Array.Empty<string>()
                : value.Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        }
    }
}

// Stand-in for the server core: the saved item filter of a home section.
using System;

namespace MediaBrowser.Model.Configuration
{
    public class ItemsQuery
    {
        public bool? IsPlayed { get; set; }
        public bool? IsFavorite { get; set; }
        public bool? IsResumable { get; set; }
        public bool? IsSports { get; set; }
        public bool? IsMovie { get; set; }
        public bool? IsNews { get; set; }
        public bool? IsSeries { get; set; }
        public bool? IsRepeat { get; set; }
        public string[] GenreIds { get; set; }
        public string[] StudioIds { get; set; }
        public string[] TagIds { get; set; }
        public string[] CollectionTypes { get; set; } = Array.Empty<string>();
    }
}

// Stand-in for the server core: one section of a user's home screen.
using System;
using MediaBrowser.Model.Dto;

namespace MediaBrowser.Model.Configuration
{
    public class ContentSection
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string CustomName { get; set; }
        public string SectionType { get; set; }
        public string ViewType { get; set; }
        public string DisplayMode { get; set; }
        public ScrollDirection ScrollDirection { get; set; }
        public TextSectionInfo TextInfo { get; set; }
        public BaseItemDto ParentItem { get; set; }
        public string ParentId { get; set; }
        public string[] ItemTypes { get; set; } = Array.Empty<string>();
        public string CollectionType { get; set; }
        public string[] Monitor { get; set; } = Array.Empty<string>();
        public string PremiumFeature { get; set; }
        public string PremiumMessage { get; set; }
        public int RefreshInterval { get; set; }
        public int CardSizeOffset { get; set; }
        public string[] ExcludedFolders { get; set; } = Array.Empty<string>();
        public bool IncludeNextUpInResume { get; set; }
        public ItemsQuery Query { get; set; } = new ItemsQuery();
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }
}

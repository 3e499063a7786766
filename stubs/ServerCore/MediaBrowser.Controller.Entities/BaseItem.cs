// Stand-in for the server core: an item of the library.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Controller.Entities
{
    public abstract class BaseItem : IHasProviderIds
    {
        /// <summary>The library that items ask for their parents and children; the core sets it at start.</summary>
        public static ILibraryManager LibraryManager { get; set; }

        public static MediaBrowser.Model.Globalization.ILocalizationManager LocalizationManager { get; set; } = new MediaBrowser.ServerCore.LocalizationManager();

        /// <summary>Brings media streams to the form the server hands out.</summary>
        public static IMediaSourceManager MediaSourceManager { get; set; } = new MediaBrowser.ServerCore.MediaSourceManager();

        /// <summary>The library that loaded or added the item; other hosts in the process leave it alone.</summary>
        internal ILibraryManager HoldingLibrary { get; set; }

        /// <summary>The library that holds the item, else the core's.</summary>
        protected ILibraryManager Library => HoldingLibrary ?? LibraryManager;

        public string Name { get; set; }

        public long InternalId { get; set; }

        public Guid Id { get; set; }

        public string IdString => Id.ToString("N", CultureInfo.InvariantCulture);

        public long ParentId { get; set; }

        public string SortName { get; set; }

        public string PresentationUniqueKey { get; set; }

        public string Overview { get; set; }

        public DateTimeOffset DateCreated { get; set; }

        public DateTimeOffset? PremiereDate { get; set; }

        public int? ProductionYear { get; set; }

        public int? IndexNumber { get; set; }

        public int? ParentIndexNumber { get; set; }

        public string Container { get; set; }

        public string ExtendedVideoType { get; set; }

        public string[] Tags { get; set; } = Array.Empty<string>();

        public string[] Studios { get; set; } = Array.Empty<string>();

        public string[] Genres { get; set; } = Array.Empty<string>();

        public string MediaType { get; set; }

        public ItemImageInfo[] ImageInfos { get; set; } = Array.Empty<ItemImageInfo>();

        public MediaStream[] MediaStreams { get; set; } = Array.Empty<MediaStream>();

        public Dictionary<string, string> ProviderIds { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string OfficialRating { get; set; }

        public DateTimeOffset? EndDate { get; set; }

        public long? RunTimeTicks { get; set; }

        public string[] ProductionLocations { get; set; } = Array.Empty<string>();

        public MediaUrl[] RemoteTrailers { get; set; } = Array.Empty<MediaUrl>();

        /// <summary>Each user's data of the item (played, favourite, resume position...), keyed by the user's id.</summary>
        public Dictionary<string, UserItemData> UserData { get; set; }

        public void SetGenres(IEnumerable<string> names) => Genres = names.Where(n => !string.IsNullOrWhiteSpace(n)).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();

        public void SetStudios(IEnumerable<string> names) => Studios = names.Where(n => !string.IsNullOrWhiteSpace(n)).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();

        public string GetPreferredImageLanguage(LibraryOptions libraryOptions) => libraryOptions?.PreferredImageLanguage ?? libraryOptions?.PreferredMetadataLanguage;

        public string Path { get; set; }

        /// <summary>A locked item keeps its metadata and is not removed by clean-ups.</summary>
        public bool IsLocked { get; set; }

        public bool HasPathProtocol => !string.IsNullOrEmpty(Path);

        public bool IsFolder => this is Folder;

        public bool IsVirtualItem { get; set; }

        /// <summary>The item that this one belongs to (an extra, a version...); 0 for none.</summary>
        public long OwnerId { get; set; }

        public ExtraType? ExtraType { get; set; }

        public string ExternalId { get; set; }

        public bool IsThemeMedia => ExtraType == MediaBrowser.Model.Entities.ExtraType.ThemeSong || ExtraType == MediaBrowser.Model.Entities.ExtraType.ThemeVideo;

        public string GetStandaloneDisplayName() => Name;

        /// <summary>The id that the API sends and takes.</summary>
        public string GetClientId() => InternalId.ToString(CultureInfo.InvariantCulture);

        public BaseItem GetParent() => ParentId == 0 ? null : Library.GetItemById(ParentId);
    }
}

/*
 * Serves a user's home screen layout over HTTP. It lists the sections, adds, updates, deletes and
 * reorders them, and returns the items inside one section. The layout comes from sections saved
 * through UserManager. When none are saved, it is rebuilt from eight numbered user settings keys
 * with built-in defaults. Both read endpoints run sections through ExpandSection or
 * ExpandLegacySection; outside edit mode, these turn a latest-media block into one "latestmedia_"
 * section per library view. The list endpoint then decorates each section, while the items
 * endpoint rebuilds the same list inside a read transaction, finds the section by Id and runs a
 * query chosen by its SectionType. Save and move first store the legacy layout when nothing is
 * saved; delete in that case stores it minus the requested Ids.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.Playlists;
using MediaBrowser.Controller.Session;
using MediaBrowser.Controller.TV;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Data;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Library;
using MediaBrowser.Model.Users;
using CollectionType = MediaBrowser.Model.Entities.CollectionType;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.Querying;
using MediaBrowser.Model.Services;
using MediaBrowser.Controller.Channels;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Entities.Audio;
using MediaBrowser.Controller.Entities.Movies;
using MediaBrowser.Controller.Entities.TV;

namespace Emby.Api.UserLibrary
{
    /// <summary>
    /// Request for one user's section list; the response is the decorated ContentSection array
    /// built by Get(GetHomeSections).
    /// </summary>
    [Route("/Users/{UserId}/HomeSections", "GET", Summary = "Gets the home screen sections of a user")]
    public sealed class GetHomeSections : IReturn<ContentSection[]>
    {
        public string UserId { get; set; }

        /// <summary>
        /// When true, the system banner section is left out and a latestmediablock section stays
        /// one entry with its own Id instead of expanding to one section per library.
        /// </summary>
        public bool IsEditMode { get; set; }

        /// <summary>
        /// Comma-separated list of modes. A saved section with its own DisplayMode is returned only
        /// if the two lists share an entry, compared case-insensitively. Ignored when the user has
        /// no saved sections.
        /// </summary>
        public string DisplayMode { get; set; }
    }

    /// <summary>
    /// Removes sections by Id; if the user has no saved sections yet, the legacy layout minus these
    /// Ids is saved instead and nothing is deleted.
    /// </summary>
    [Route("/Users/{UserId}/HomeSections/Delete", "POST", Summary = "Deletes home screen sections")]
    public sealed class DeleteHomeSections : IReturnVoid
    {
        public string UserId { get; set; }

        /// <summary>
        /// Matched case-insensitively against legacy section Ids; in the saved case they are passed
        /// to UserManager.DeleteHomeSections unchanged.
        /// </summary>
        public string[] Ids { get; set; } = Array.Empty<string>();
    }

    /// <summary>
    /// The request body is itself a ContentSection: an empty Id adds it as a new section, any other
    /// Id updates the saved section with that Id.
    /// </summary>
    [Route("/Users/{UserId}/HomeSections", "POST", Summary = "Adds a home screen section, or updates the one with its Id")]
    public sealed class SaveHomeSection : ContentSection, IReturnVoid
    {
        public string UserId { get; set; }
    }

    /// <summary>
    /// Reorders saved sections; the legacy layout is stored first when nothing is saved, so the Ids
    /// refer to a stored list.
    /// </summary>
    [Route("/Users/{UserId}/HomeSections/Move", "POST", Summary = "Moves home screen sections to a new index")]
    public sealed class MoveHomeSections : IReturnVoid
    {
        public string UserId { get; set; }

        public string[] Ids { get; set; } = Array.Empty<string>();

        /// <summary>
        /// Target position handed to UserManager.MoveHomeSections together with Ids.
        /// </summary>
        public int NewIndex { get; set; }
    }

    /// <summary>
    /// Items of one section, with paging and fields taken from the inherited BaseItemsRequest
    /// members.
    /// </summary>
    [Route("/Users/{UserId}/HomeSections/{SectionId}/Items", "GET", Summary = "Gets the items of a home screen section")]
    public sealed class GetSectionItems : BaseItemsRequest, IReturn<QueryResult<BaseItemDto>>
    {
        /// <summary>
        /// Compared case-insensitively with the Ids of the rebuilt section list; for expanded
        /// latest-media sections it is "latestmedia_" followed by the library's client id. An
        /// unknown Id gives an empty result.
        /// </summary>
        public string SectionId { get; set; }
    }

    /// <summary>
    /// Each handler resolves the user and calls AssertAPIAvailable before reading or changing any
    /// section data.
    /// </summary>
    [Authenticated]
    public class ContentService : BaseContentService
    {
        /// <summary>
        /// Lists the user's library views for userviews sections and for expanding latest-media
        /// blocks, and fetches the latest items of one library.
        /// </summary>
        private readonly IUserViewManager _userViewManager;
        /// <summary>
        /// Converts BaseItems to DTOs, both for section parent items and for the items a section
        /// returns.
        /// </summary>
        private readonly IDtoService _dtoService;
        /// <summary>
        /// Used only by "nextup" sections, which come from saved layouts.
        /// </summary>
        private readonly ITVSeriesManager _tvSeriesManager;
        /// <summary>
        /// Serves active-recording and on-now channel sections.
        /// </summary>
        private readonly ILiveTvManager _liveTVManager;

        /// <summary>
        /// Only these four services are injected here; UserManager, LibraryManager,
        /// LocalizationManager and ConfigurationManager are reached through the base class.
        /// </summary>
        public ContentService(
            IUserViewManager userViewManager,
            IDtoService dtoService,
            ITVSeriesManager tvSeriesManager,
            ILiveTvManager liveTvManager)
        {
            _userViewManager = userViewManager;
            _dtoService = dtoService;
            _tvSeriesManager = tvSeriesManager;
            _liveTVManager = liveTvManager;
        }

        public object Get(GetHomeSections request)
        {
            var user = GetUserForRequest(request.UserId, true);
            AssertAPIAvailable(user);

            DtoOptions fields = null;

            // An empty Sections array means the user has no saved layout, which selects the legacy
            // path below.
            var sections = UserManager.GetHomeSections(user.InternalId, Request.CancellationToken);

            var resultSections = new List<Tuple<ContentSection, BaseItem>>();

            // The configured banner text becomes a vertical text section with Id "systembanner" at
            // the head of the list. It is added only outside edit mode and only for non-empty
            // text, and it has no parent item.
            if (!request.IsEditMode)
            {
                var bannerText = ConfigurationManager.Configuration.BannerText;
                if (!string.IsNullOrEmpty(bannerText))
                {
                    resultSections.Add(new Tuple<ContentSection, BaseItem>(new ContentSection()
                    {
                        Id = "systembanner",
                        Name = null,
                        ScrollDirection = ScrollDirection.Vertical,
                        ViewType = "text",
                        TextInfo = new TextSectionInfo
                        {
                            Id = "systembanner",
                            Level = MediaBrowser.Model.Notifications.NotificationLevel.Normal,
                            Name = null,
                            Text = bannerText
                        },
                        SectionType = "text"
                    }, null));
                }
            }

            // Display-mode filtering applies only to saved sections; the legacy layout is returned
            // whole.
            if (sections.Sections.Length == 0)
            {
                resultSections.AddRange(GetLegacyHomeSections(user, request.IsEditMode, null));
            }
            else
            {
                resultSections.AddRange(GetHomeSections(user, sections, request.IsEditMode, request.DisplayMode, null));
            }

            // One default DtoOptions instance serves every parent item conversion below.
            fields = new DtoOptions();

            // Parent item DTOs must be attached before AttachProperties runs, because AttachName
            // reads ParentItem.Name for boxset, studio, container, genre, playlist and tag
            // sections.
            foreach (var resultSection in resultSections)
            {
                if (resultSection.Item2 != null)
                {
                    resultSection.Item1.ParentItem = _dtoService.GetBaseItemDto(resultSection.Item2, fields, user, Request.CancellationToken);
                }
            }

            // The banner goes through this too; its "text" type matches no case in
            // AttachProperties, so it keeps its null Name.
            foreach (var section in resultSections)
            {
                AttachProperties(section.Item1);
            }

            // The parent BaseItems are dropped here; only the sections are returned, in the order
            // built above.
            return resultSections.Select(i => i.Item1).ToArray();
        }

        /// <summary>
        /// Makes sure the user has a saved list. When none exists, the legacy layout is built in
        /// edit mode, so latestmediablock stays one section, and each section is added in order.
        /// </summary>
        private void EnsureSavedSections(User user)
        {
            var displayPreferences = UserManager.GetHomeSections(user.InternalId, Request.CancellationToken);

            if (displayPreferences.Sections.Length == 0)
            {
                var sections = GetLegacyHomeSections(user, true, null);
                foreach (var section in sections)
                {
                    UserManager.AddHomeSection(user.InternalId, section.Item1, CancellationToken.None);
                }
            }
        }

        public void Post(DeleteHomeSections request)
        {
            var user = GetUserForRequest(request.UserId, true);
            AssertAPIAvailable(user);

            // Same check as EnsureSavedSections, inlined so the Ids being deleted can be skipped
            // while the legacy layout is stored.
            var displayPreferences = UserManager.GetHomeSections(user.InternalId, Request.CancellationToken);

            // Example: for a user with live TV access, the default layout and Ids ["resumeaudio"],
            // the saved sections are "smalllibrarytiles", "resume", "onnow" and
            // "latestmediablock". DeleteHomeSections is not called.
            if (displayPreferences.Sections.Length == 0)
            {
                var sections = GetLegacyHomeSections(user, true, null);
                foreach (var section in sections)
                {
                    if (!request.Ids.Contains(section.Item1.Id, StringComparer.OrdinalIgnoreCase))
                    {
                        UserManager.AddHomeSection(user.InternalId, section.Item1, CancellationToken.None);
                    }
                }
            }
            else
            {
                UserManager.DeleteHomeSections(user.InternalId, request.Ids, Request.CancellationToken);
            }
        }

        public void Post(SaveHomeSection request)
        {
            var user = GetUserForRequest(request.UserId, true);
            AssertAPIAvailable(user);

            // Storing the layout first matters. Otherwise the saved list would become non-empty
            // holding this section alone, and Get would stop falling back to the legacy layout.
            EnsureSavedSections(user);

            if (string.IsNullOrEmpty(request.Id))
            {
                UserManager.AddHomeSection(user.InternalId, request, Request.CancellationToken);
            }
            else
            {
                UserManager.UpdateHomeSection(user.InternalId, request, Request.CancellationToken);
            }
        }

        public void Post(MoveHomeSections request)
        {
            var user = GetUserForRequest(request.UserId, true);
            AssertAPIAvailable(user);

            // Stored first so legacy Ids such as "resume" exist in the saved list when the move is
            // applied.
            EnsureSavedSections(user);

            UserManager.MoveHomeSections(user.InternalId, request.Ids, request.NewIndex, CancellationToken.None);
        }

        /// <summary>
        /// Forces ItemTypes for the four section types whose content type is fixed; every other
        /// type keeps the ItemTypes it already carries.
        /// </summary>
        private void AttachItemTypes(ContentSection section)
        {
            switch (section.SectionType)
            {
                case "latestmoviereleases":
                    section.ItemTypes = new[] { "Movie" };
                    break;
                case "latestepisodereleases":
                    section.ItemTypes = new[] { "Episode" };
                    break;
                case "playlists":
                    section.ItemTypes = new[] { "Playlist" };
                    break;
                case "collections":
                    section.ItemTypes = new[] { "BoxSet" };
                    break;
            }
        }

        /// <summary>
        /// Decorates a section in a fixed order. Monitors, premium and refresh fields come first,
        /// then ItemTypes, then CollectionType, and the name last, because for "items" sections
        /// both the collection type and the name are derived from ItemTypes.
        /// </summary>
        private void AttachProperties(ContentSection section)
        {
            switch (section.SectionType)
            {
                case "onnow":
                    section.PremiumFeature = "livetv";
                    // The localized string is formatted with two empty arguments, so its
                    // placeholders are filled with nothing.
                    section.PremiumMessage = string.Format(LocalizationManager.GetLocalizedString("DvrSubscriptionRequired"), string.Empty, string.Empty);
                    // Within this method, RefreshInterval is set only for on-now, active-recording
                    // and single-type Program or TvChannel item sections, always to 300000.
                    section.RefreshInterval = 300000;
                    break;
                case "resume":
                    // Monitor holds event names attached to the section: video playback and
                    // played-state changes for resume, audio playback and played-state changes for
                    // resumeaudio.
                    section.Monitor = new[] { "videoplayback", "markplayed" };
                    break;
                case "resumeaudio":
                    section.Monitor = new[] { "audioplayback", "markplayed" };
                    break;
                case "activerecordings":
                    section.Monitor = new[] { "RecordingStarted", "RecordingEnded" };
                    section.RefreshInterval = 300000;
                    break;
            }

            // Must run before the next switch, which reads ItemTypes in its "items" case.
            AttachItemTypes(section);

            switch (section.SectionType)
            {
                case "latestmoviereleases":
                    section.CollectionType = "movies";
                    break;
                case "latestepisodereleases":
                case "nextup":
                    section.CollectionType = "tvshows";
                    break;
                case "playlists":
                    section.CollectionType = "playlists";
                    break;
                case "collections":
                    section.CollectionType = "boxsets";
                    break;
                case "onnow":
                    section.CollectionType = "livetv";
                    break;
                // Only a single item type yields a collection type. For example, ["Episode"] gives
                // TvShows, while ["Movie","Series"] or an empty list leaves CollectionType
                // unchanged.
                case "items":
                    if (section.ItemTypes.Length == 1)
                    {
                        switch (section.ItemTypes.FirstOrDefault())
                        {
                            case "Movie":
                                section.CollectionType = CollectionType.Movies.ToString();
                                break;
                            case "Series":
                            case "Episode":
                                section.CollectionType = CollectionType.TvShows.ToString();
                                break;
                            case "Book":
                                section.CollectionType = CollectionType.Books.ToString();
                                break;
                            case "Game":
                                section.CollectionType = CollectionType.Games.ToString();
                                break;
                            case "Trailer":
                                section.CollectionType = CollectionType.Trailers.ToString();
                                break;
                            case "MusicVideo":
                                section.CollectionType = CollectionType.MusicVideos.ToString();
                                break;
                            case "AudioBook":
                                section.CollectionType = CollectionType.AudioBooks.ToString();
                                break;
                            case "Audio":
                            case "MusicAlbum":
                            case "MusicArtist":
                                section.CollectionType = CollectionType.Music.ToString();
                                break;
                            case "Photo":
                            case "Video":
                                section.CollectionType = CollectionType.HomeVideos.ToString();
                                break;
                            // Live TV item sections also get the refresh interval used by the
                            // on-now section.
                            case "Program":
                            case "TvChannel":
                                section.CollectionType = CollectionType.LiveTv.ToString();
                                section.RefreshInterval = 300000;
                                break;
                        }
                    }
                    break;
            }

            // Runs last, so a non-empty CustomName overrides the name computed from the final
            // SectionType and ItemTypes.
            AttachName(section);
        }

        /// <summary>
        /// Expands each saved section in stored order and drops those filtered out by display mode.
        /// Example: with displayMode "tv,mobile", a section with DisplayMode "Mobile" is kept, one
        /// with "desktop" is skipped, and one with none is kept.
        /// </summary>
        private List<Tuple<ContentSection, BaseItem>> GetHomeSections(User user, HomeSections configuredSections, bool isEditMode, string displayMode, IDataContext dataContext)
        {
            var sections = new List<Tuple<ContentSection, BaseItem>>();

            foreach (var section in configuredSections.Sections)
            {
                if (!string.IsNullOrEmpty(displayMode))
                {
                    // RemoveEmptyEntries turns "tv,,mobile" into two modes. A displayMode of only
                    // commas yields none, which then skips every section that has a DisplayMode of
                    // its own.
                    var displayModes = displayMode.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    // If section has display modes defined, apply filter
                    if (!string.IsNullOrEmpty(section.DisplayMode))
                    {
                        var sectionDisplayModes = section.DisplayMode.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                        // Check if any of the display modes match
                        if (!displayModes.Any(i => sectionDisplayModes.Contains(i, StringComparer.OrdinalIgnoreCase)))
                        {
                            continue;
                        }
                    }
                    // If section has no display modes defined, it is always shown
                }

                // One saved section may become several; see ExpandSection.
                sections.AddRange(ExpandSection(user, section, isEditMode, dataContext, Request.CancellationToken));
            }

            return sections;
        }

        /// <summary>
        /// Builds the layout for users without saved sections from settings keys "homesection0"
        /// through "homesection7". Each key names a section type, and missing keys fall back to
        /// fixed defaults.
        /// </summary>
        private List<Tuple<ContentSection, BaseItem>> GetLegacyHomeSections(User user, bool isEditMode, IDataContext dataContext)
        {
            var userId = user.InternalId;
            var displayPreferences = UserManager.GetUserSettings(userId, Request.CancellationToken);

            var sections = new List<Tuple<ContentSection, BaseItem>>();
            var types = new List<string>();

            // i runs 0 to 7 inclusive, so exactly eight slots are read, and each yields one type
            // string even when that string is "none".
            for (var i = 0; i <= 7; i++)
            {
                var prefix = string.Concat("homesection", i.ToString(CultureInfo.InvariantCulture));

                // Defaults for unset slots: 0 smalllibrarytiles, 1 resume, 2 resumeaudio, 3
                // livetv, 5 latestmediablock, and none for 4, 6 and 7. A stored value, even an
                // empty one, is used as it is.
                if (!displayPreferences.TryGetValue(prefix, out string type))
                {
                    if (i == 0)
                    {
                        type = "smalllibrarytiles";
                    }
                    else if (i == 1)
                    {
                        type = "resume";
                    }
                    else if (i == 2)
                    {
                        type = "resumeaudio";
                    }
                    else if (i == 3)
                    {
                        type = "livetv";
                    }
                    else if (i == 4)
                    {
                        type = "none";
                    }
                    else if (i == 5)
                    {
                        type = "latestmediablock";
                    }
                    else
                    {
                        type = "none";
                    }
                }

                // Maps stored aliases onto types ExpandLegacySection knows: "latestmedia" becomes
                // "latestmediablock" and "livetv" becomes "onnow". Unknown values, including
                // "none", are later dropped by its default case.
                switch (type)
                {
                    case "latestmedia":
                        type = "latestmediablock";
                        break;
                    case "livetv":
                        type = "onnow";
                        break;
                }

                types.Add(type);
            }

            // The full type list is handed to every expansion, because the resume slot checks
            // whether a separate "nextup" slot exists.
            foreach (var type in types)
            {
                sections.AddRange(ExpandLegacySection(user, type, types, isEditMode, displayPreferences, dataContext, Request.CancellationToken));
            }

            return sections;
        }

        /// <summary>
        /// Outside edit mode, a latestmediablock becomes one section per library through
        /// ExpandLatestSection. Any other section is returned unchanged, paired with its parent
        /// item looked up by ParentId, or null when ParentId is empty.
        /// </summary>
        private List<Tuple<ContentSection, BaseItem>> ExpandSection(User user, ContentSection section, bool isEditMode, IDataContext dataContext, CancellationToken cancellationToken)
        {
            var sections = new List<Tuple<ContentSection, BaseItem>>();

            if (section.SectionType == "latestmediablock" && !isEditMode)
            {
                return ExpandLatestSection(user, section, dataContext, cancellationToken);
            }

            BaseItem parentItem = string.IsNullOrEmpty(section.ParentId) ? null : LibraryManager.GetItemById(section.ParentId, dataContext);

            sections.Add(new Tuple<ContentSection, BaseItem>(section, parentItem));
            return sections;
        }

        /// <summary>
        /// Turns one legacy type string into zero or one section, or into one per library for
        /// latestmediablock outside edit mode. The Id keeps the original type while SectionType may
        /// be rewritten: "smalllibrarytiles" yields Id "smalllibrarytiles" with SectionType
        /// "userviews" and CardSizeOffset -1.
        /// </summary>
        private List<Tuple<ContentSection, BaseItem>> ExpandLegacySection(User user, string sectionType, List<string> allSectionTypes, bool isEditMode, UserSettings userSettings, IDataContext dataContext, CancellationToken cancellationToken)
        {
            var sections = new List<Tuple<ContentSection, BaseItem>>();

            int cardSizeOffset = 0;
            string viewType = null;
            string[] excludedFolders = Array.Empty<string>();
            string customName = null;
            bool includeNextUp = true;
            var itemTypes = new List<string>();
            // Captured before the switch rewrites sectionType; it becomes the section Id.
            var originalSectionType = sectionType;
            var isPlayed = (bool?)null;

            switch (sectionType)
            {
                case "latestmediablock":
                    {
                        excludedFolders = user.Configuration.LatestItemsExcludes;
                        // IsPlayed is set to false only when the user's HidePlayedInLatest option
                        // is on; otherwise it stays null.
                        if (user.Configuration.HidePlayedInLatest)
                        {
                            isPlayed = false;
                        }

                        // In edit mode, the block falls through and is built as one section with
                        // Id "latestmediablock".
                        if (!isEditMode)
                        {
                            var latestMediaSection = new ContentSection
                            {
                                ExcludedFolders = excludedFolders
                            };
                            latestMediaSection.Query.IsPlayed = isPlayed;

                            return ExpandLatestSection(user, latestMediaSection, dataContext, cancellationToken);
                        }
                    }
                    break;
                case "smalllibrarytiles":
                    {
                        sectionType = "userviews";
                        cardSizeOffset = -1;

                        excludedFolders = user.Configuration.MyMediaExcludes;
                    }
                    break;
                case "librarybuttons":
                    {
                        sectionType = "userviews";
                        viewType = "buttons";

                        excludedFolders = user.Configuration.MyMediaExcludes;
                    }
                    break;
                case "resume":
                    {
                        excludedFolders = user.Configuration.LatestItemsExcludes;
                        // IncludeNextUpInResume is false when another slot holds "nextup",
                        // compared ignoring case, and true otherwise.
                        includeNextUp = !allSectionTypes.Contains("nextup", StringComparer.OrdinalIgnoreCase);
                    }
                    break;
                case "resumeaudio":
                    {
                        excludedFolders = user.Configuration.LatestItemsExcludes;
                    }
                    break;
                case "latestmoviereleases":
                case "latestepisodereleases":
                    {
                        excludedFolders = user.Configuration.LatestItemsExcludes;
                    }
                    break;
                case "onnow":
                    {
                        // Users without live TV access get no on-now section at all.
                        if (!user.Policy.EnableLiveTvAccess)
                        {
                            return sections;
                        }

                        sectionType = "onnow";
                    }
                    break;
                // A legacy "nextup" slot is served as a resume section limited to episodes and
                // titled through CustomName; its Id stays "nextup".
                case "nextup":
                    {
                        sectionType = "resume";
                        customName = LocalizationManager.GetLocalizedString("HeaderNextUp");
                        itemTypes.Add("Episode");
                    }
                    break;
                // These types are accepted as they are, with no extra settings.
                case "activerecordings":
                case "boxset":
                case "studio":
                case "collections":
                case "playlists":
                case "container":
                case "playlist":
                case "tag":
                case "genre":
                case "items":
                    break;
                // Any other value, including "none", produces no section.
                default:
                    return sections;
            }

            var section = new ContentSection
            {
                SectionType = sectionType,
                Id = originalSectionType,
                CardSizeOffset = cardSizeOffset,
                ViewType = viewType,
                ExcludedFolders = excludedFolders,
                CustomName = customName,
                IncludeNextUpInResume = includeNextUp,
                ItemTypes = itemTypes.ToArray(),
                Query = new ItemsQuery
                {
                    IsPlayed = isPlayed
                }
            };

            // For a legacy "items" slot, ItemTypes is empty, so its name resolves to the localized
            // "Items".
            AttachName(section);
            AttachItemTypes(section);

            sections.Add(new Tuple<ContentSection, BaseItem>(section, null));

            return sections;
        }

        /// <summary>
        /// Picks a localized title from the exact comma-joined ItemTypes, ignoring case. Order
        /// matters: ["Movie","Series"] gives "MoviesAndShows", but ["Series","Movie"] matches
        /// nothing and falls back to "Items", as an empty list does.
        /// </summary>
        private string GetItemsSectionName(ContentSection section)
        {
            var type = string.Join(",", section.ItemTypes);

            if (string.Equals(type, "Movie", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Movies");
            }

            if (string.Equals(type, "Movie,Series", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("MoviesAndShows");
            }

            if (string.Equals(type, "Series", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Shows");
            }

            if (string.Equals(type, "Program", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Programs");
            }

            if (string.Equals(type, "TvChannel", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("LiveTvChannels");
            }

            if (string.Equals(type, "Trailer", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Trailers");
            }

            if (string.Equals(type, "Game", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Games");
            }

            if (string.Equals(type, "Book", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Books");
            }

            if (string.Equals(type, "Photo", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Photos");
            }

            if (string.Equals(type, "Video", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Videos");
            }

            if (string.Equals(type, "MusicVideo", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("HeaderMusicVideos");
            }

            if (string.Equals(type, "Episode", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Episodes");
            }

            if (string.Equals(type, "MusicAlbum", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Albums");
            }

            if (string.Equals(type, "Audio", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Songs");
            }

            if (string.Equals(type, "MusicArtist", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("Artists");
            }

            if (string.Equals(type, "AudioBook", StringComparison.OrdinalIgnoreCase))
            {
                return LocalizationManager.GetLocalizedString("HeaderAudioBooks");
            }

            return LocalizationManager.GetLocalizedString("Items");
        }

        /// <summary>
        /// Chooses the section title by SectionType. Parent-based types prefer the attached parent
        /// item's name over a stored name, and a non-empty CustomName overrides everything at the
        /// end.
        /// </summary>
        private void AttachName(ContentSection section)
        {
            string name = null;

            switch (section.SectionType)
            {
                case "latestmediablock":
                    name = LocalizationManager.GetLocalizedString("HeaderLatestMedia");
                    break;
                case "resume":
                    name = LocalizationManager.GetLocalizedString("HeaderContinueWatching");
                    break;
                case "resumeaudio":
                    name = LocalizationManager.GetLocalizedString("HeaderContinueListening");
                    break;
                case "latestmoviereleases":
                    name = LocalizationManager.GetLocalizedString("RecentlyReleasedMovies");
                    break;
                case "latestepisodereleases":
                    name = LocalizationManager.GetLocalizedString("RecentlyReleasedEpisodes");
                    break;
                case "playlists":
                    name = LocalizationManager.GetLocalizedString("Playlists");
                    break;
                case "collections":
                    name = LocalizationManager.GetLocalizedString("Collections");
                    break;
                case "activerecordings":
                    name = LocalizationManager.GetLocalizedString("HeaderActiveRecordings");
                    break;
                case "nextup":
                    name = LocalizationManager.GetLocalizedString("HeaderNextUp");
                    break;
                case "onnow":
                    name = LocalizationManager.GetLocalizedString("HeaderOnNow");
                    break;
                case "userviews":
                    name = LocalizationManager.GetLocalizedString("HeaderMyMedia");
                    break;
                case "boxset":
                case "studio":
                case "container":
                case "genre":
                case "playlist":
                case "tag":
                    // ParentItem is null until Get(GetHomeSections) attaches it, so calls made
                    // before that fall back to the stored Name.
                    name = section.ParentItem?.Name ?? section.Name;
                    break;
                case "items":
                    name = GetItemsSectionName(section);
                    break;
                default:
                    name = section.Name;
                    break;
            }

            section.Name = name;

            if (!string.IsNullOrEmpty(section.CustomName))
            {
                section.Name = section.CustomName;
            }
        }

        /// <summary>
        /// Only the user, the excluded library Ids and the section query's collection types reach
        /// the view query; a section without a Query is treated as having an empty one.
        /// </summary>
        private UserViewQuery GetUserViewQuery(User user, ContentSection section, IDataContext dataContext, CancellationToken cancellationToken)
        {
            var query = section.Query ?? new ItemsQuery();

            return new UserViewQuery
            {
                UserId = user.InternalId,
                ExcludeUserViewIdStrings = section.ExcludedFolders,
                CollectionTypes = query.CollectionTypes
            };
        }

        /// <summary>
        /// Builds one "latestmedia" section per library view the user sees, skipping playlist,
        /// collection and live TV libraries. Each section takes scroll direction and query from the
        /// block, points ParentId at the library and is paired with that folder as parent item.
        /// </summary>
        private List<Tuple<ContentSection, BaseItem>> ExpandLatestSection(User user, ContentSection configuredSection, IDataContext dataContext, CancellationToken cancellationToken)
        {
            var sections = new List<Tuple<ContentSection, BaseItem>>();

            var userViewQuery = GetUserViewQuery(user, configuredSection, dataContext, cancellationToken);
            var folders = _userViewManager.GetUserViews(userViewQuery, dataContext, cancellationToken);

            var notLatestFolders = new[] { CollectionType.Playlists.ToString(), CollectionType.BoxSets.ToString(), CollectionType.LiveTv.ToString() };

            foreach (var folder in folders)
            {
                // Folders that don't implement IHasCollectionType get a null type, which is
                // compared as an empty string and so is kept.
                var collectionType = (folder as IHasCollectionType)?.GetCollectionType(dataContext, cancellationToken);
                if (!notLatestFolders.Contains(collectionType ?? string.Empty, StringComparer.OrdinalIgnoreCase))
                {
                    // Every latest section monitors "markplayed", and "videoplayback" is added for
                    // all libraries except music and audiobook ones. A null type gives an empty
                    // span, which matches neither, so it gets both.
                    var excludedMonitors = new List<string>
                    {
                        "markplayed"
                    };

                    if (!collectionType.AsSpan().Equals(CollectionType.Music.Span, StringComparison.OrdinalIgnoreCase) &&
                        !collectionType.AsSpan().Equals(CollectionType.AudioBooks.Span, StringComparison.OrdinalIgnoreCase))
                    {
                        excludedMonitors.Add("videoplayback");
                    }

                    // The Id embeds the library's client id, which Get(GetSectionItems) later
                    // matches. The name is the "LatestFromLibrary" format filled with the folder
                    // name.
                    var section = new ContentSection
                    {
                        SectionType = "latestmedia",
                        Id = "latestmedia_" + folder.GetClientId(),
                        Name = string.Format(LocalizationManager.GetLocalizedString("LatestFromLibrary"), folder.Name),
                        CollectionType = collectionType,
                        Monitor = excludedMonitors.ToArray(),
                        ParentId = folder.GetClientId(),
                        ScrollDirection = configuredSection.ScrollDirection,
                        Query = configuredSection.Query
                    };

                    sections.Add(new Tuple<ContentSection, BaseItem>(section, folder));
                }
            }

            return sections;
        }

        /// <summary>
        /// Rebuilds the section list the home screen would show, outside edit mode and without
        /// display-mode filtering, then runs the query of the section whose Id matches.
        /// </summary>
        public object Get(GetSectionItems request)
        {
            var user = GetUserForRequest(request.UserId, true);
            AssertAPIAvailable(user);

            var sectionId = request.SectionId;

            var dtoOptions = GetDtoOptions(AuthorizationContext, request);

            QueryResult<BaseItem> queryResult;

            // The section lookup and the item query share one read transaction, which is committed
            // on success and rolled back on any exception before the exception is rethrown.
            using (var dataContext = LibraryManager.GetReadDataContext(Request.CancellationToken))
            {
                dataContext.BeginTransaction();
                try
                {
                    var homeSections = UserManager.GetHomeSections(user.InternalId, Request.CancellationToken);
                    var sections = new List<Tuple<ContentSection, BaseItem>>();

                    if (homeSections.Sections.Length == 0)
                    {
                        // isEditMode is false here so latest-media blocks expand and their
                        // per-library Ids can be found.
                        sections.AddRange(GetLegacyHomeSections(user, false, dataContext));
                    }
                    else
                    {
                        sections.AddRange(GetHomeSections(user, homeSections, false, null, dataContext));
                    }

                    // The first match wins if two sections share an Id; no match yields an empty
                    // QueryResult.
                    var section = sections.FirstOrDefault(i => string.Equals(i.Item1.Id, sectionId, StringComparison.OrdinalIgnoreCase));

                    queryResult = section == null
                        ? new QueryResult<BaseItem>()
                        : GetItems(user, request, dtoOptions, section.Item1, dataContext, Request.CancellationToken);

                    dataContext.CommitTransaction();
                }
                catch
                {
                    dataContext.RollbackTransaction();
                    throw;
                }
            }

            // DTO conversion runs after the data context is disposed, using the BaseItems already
            // fetched.
            var result = new QueryResult<BaseItemDto>
            {
                TotalRecordCount = queryResult.TotalRecordCount,
                Items = _dtoService.GetBaseItemDtos(queryResult.Items, dtoOptions, user, Request.CancellationToken)
            };

            return result;
        }

        /// <summary>
        /// Resolves the sort for parent-based, items, playlists and collections sections. A first
        /// field of "default" becomes "DisplayOrder" with the same direction, and an empty sort
        /// with no parent becomes SortName ascending. An empty sort with a parent item stays empty.
        /// </summary>
        private static (string SortField, SortOrder SortOrder)[] GetOrderBy(ContentSection section, BaseItem parentItem)
        {
            var orderBy = BaseItemsRequest.GetOrderBy(section.SortBy, section.SortOrder);

            if (orderBy.Length > 0 && string.Equals(orderBy[0].Item1, "default", StringComparison.OrdinalIgnoreCase))
            {
                orderBy[0] = ("DisplayOrder", orderBy[0].Item2);
            }

            if (orderBy.Length == 0 && parentItem == null)
            {
                orderBy = new (string SortField, SortOrder SortOrder)[]{
                    ("SortName", SortOrder.Ascending)};
            }

            return orderBy;
        }

        /// <summary>
        /// Keeps the total count and the BaseItem of each pair, dropping the ItemCounts half.
        /// </summary>
        private QueryResult<BaseItem> ToBaseItemResult(QueryResult<Tuple<BaseItem, ItemCounts>> result)
        {
            return new QueryResult<BaseItem>()
            {
                TotalRecordCount = result.TotalRecordCount,
                Items = result.Items.Select(i => i.Item1).ToArray()
            };
        }

        /// <summary>
        /// Starts from the base query built from request and parent, then applies the section's own
        /// filters. Section values replace request values for every field assigned below.
        /// </summary>
        private InternalItemsQuery GetItemsQuery(BaseItem parentItem, BaseItemsRequest request, ContentSection section, DtoOptions dtoOptions, User user, IDataContext dataContext)
        {
            var query = base.GetItemsQuery(parentItem, request, dtoOptions, user, dataContext);

            query.ExcludeUserViewIdStrings = section.ExcludedFolders;

            var itemTypes = section.ItemTypes;

            var sectionQuery = section.Query ?? new ItemsQuery();

            // Genre, studio and tag ids are converted to internal ids; a null list stays null.
            query.GenreIds = sectionQuery.GenreIds?.Select(i => LibraryManager.GetInternalId(i, dataContext)).ToArray();
            query.StudioIds = sectionQuery.StudioIds?.Select(i => LibraryManager.GetInternalId(i, dataContext)).ToArray();
            query.TagIds = sectionQuery.TagIds?.Select(i => LibraryManager.GetInternalId(i, dataContext)).ToArray();

            // Music item types add the "music" collection type. Otherwise AudioBook adds
            // "audiobooks" and is swapped for MusicAlbum, so ["AudioBook","Book"] becomes
            // ["Book","MusicAlbum"]. If both kinds are present, only the music branch runs.
            var collectionTypes = sectionQuery.CollectionTypes.ToList();
            if (itemTypes.Contains("Audio", StringComparer.OrdinalIgnoreCase)
                || itemTypes.Contains("MusicAlbum", StringComparer.OrdinalIgnoreCase)
                || itemTypes.Contains("MusicArtist", StringComparer.OrdinalIgnoreCase))
            {
                collectionTypes.Add("music");
            }
            else if (itemTypes.Contains("AudioBook", StringComparer.OrdinalIgnoreCase))
            {
                collectionTypes.Add("audiobooks");

                itemTypes = itemTypes
                    .Except(new[] { "AudioBook" })
                    .Concat(new[] { "MusicAlbum" })
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .ToArray();
            }

            query.IncludeItemTypes = itemTypes;

            // These flags overwrite whatever the base query took from the request, null included.
            query.IsFavorite = sectionQuery.IsFavorite;
            query.CollectionTypes = collectionTypes.ToArray();
            query.IsPlayed = sectionQuery.IsPlayed;
            query.IsResumable = sectionQuery.IsResumable;
            query.IsSports = sectionQuery.IsSports;
            query.IsMovie = sectionQuery.IsMovie;
            query.IsNews = sectionQuery.IsNews;
            query.IsSeries = sectionQuery.IsSeries;
            query.IsRepeat = sectionQuery.IsRepeat;

            return query;
        }

        /// <summary>
        /// Dispatches on SectionType to the query behind each kind of section; any type not listed
        /// returns an empty result.
        /// </summary>
        private QueryResult<BaseItem> GetItems(User user, GetSectionItems request, DtoOptions dtoOptions, ContentSection section, IDataContext dataContext, CancellationToken cancellationToken)
        {
            switch (section.SectionType)
            {
                case "latestmedia":
                    {
                        // Latest items come from the section's library. The base query supplies
                        // only item types, played filter, paging, media types and start item.
                        BaseItem currentParent = null;
                        var itemsQuery = GetItemsQuery(currentParent, request, section, dtoOptions, user, dataContext);

                        var latestItemsQuery = new LatestItemsQuery
                        {
                            GroupItems = true,
                            IncludeItemTypes = itemsQuery.IncludeItemTypes,
                            IsPlayed = itemsQuery.IsPlayed,
                            StartIndex = itemsQuery.StartIndex,
                            Limit = itemsQuery.Limit,
                            ParentId = LibraryManager.GetInternalId(section.ParentId, dataContext),
                            UserId = user.InternalId,
                            MediaTypes = itemsQuery.MediaTypes,
                            StartItem = itemsQuery.StartItem
                        };

                        // TotalRecordCount is the length of the returned array.
                        BaseItem[] itemsArray = _userViewManager.GetLatestItems(latestItemsQuery, itemsQuery.DtoOptions, dataContext, cancellationToken);

                        return new QueryResult<BaseItem>
                        {
                            Items = itemsArray,
                            TotalRecordCount = itemsArray.Length
                        };
                    }
                case "container":
                case "playlist":
                case "boxset":
                case "studio":
                case "tag":
                case "genre":
                    {
                        // Parent-based sections return an empty result when ParentId no longer
                        // resolves to an item.
                        var parent = LibraryManager.GetItemById(section.ParentId, dataContext);
                        if (parent == null)
                        {
                            return new QueryResult<BaseItem>();
                        }

                        var itemsQuery = GetItemsQuery(parent, request, section, dtoOptions, user, dataContext);

                        // Studio and Genre parents are limited to movies, series and books,
                        // MusicGenre to albums and GameGenre to games; other parents keep the
                        // section's item types.
                        if (parent is Studio || parent is Genre)
                        {
                            itemsQuery.IncludeItemTypes = new[] { "Movie", "Series", "Book" };
                        }
                        else if (parent is MusicGenre)
                        {
                            itemsQuery.IncludeItemTypes = new[] { "MusicAlbum" };
                        }
                        else if (parent is GameGenre)
                        {
                            itemsQuery.IncludeItemTypes = new[] { "Game" };
                        }

                        itemsQuery.OrderBy = GetOrderBy(section, parent);

                        // The parent must implement IHasFolderGrouping; the cast throws otherwise.
                        return ((IHasFolderGrouping)parent).GetItems(itemsQuery, dataContext, cancellationToken);
                    }
                case "items":
                    {
                        BaseItem parent = null;
                        var itemsQuery = GetItemsQuery(parent, request, section, dtoOptions, user, dataContext);

                        // With no item types given, folders are excluded, so the recursive search
                        // from the user root returns only non-folder items.
                        if (itemsQuery.IncludeItemTypes.Length == 0)
                        {
                            itemsQuery.IsFolder = false;
                        }
                        itemsQuery.Recursive = true;

                        itemsQuery.OrderBy = GetOrderBy(section, parent);

                        return LibraryManager.GetUserRootFolder().GetItems(itemsQuery, dataContext, cancellationToken);
                    }
                case "playlists":
                    {
                        BaseItem parent = null;
                        var itemsQuery = GetItemsQuery(parent, request, section, dtoOptions, user, dataContext);

                        itemsQuery.IncludeItemTypes = new[] { nameof(Playlist) };
                        itemsQuery.Recursive = true;
                        itemsQuery.OrderBy = GetOrderBy(section, parent);

                        return LibraryManager.GetUserRootFolder().GetItems(itemsQuery, dataContext, cancellationToken);
                    }
                case "collections":
                    {
                        BaseItem parent = null;
                        var itemsQuery = GetItemsQuery(parent, request, section, dtoOptions, user, dataContext);

                        itemsQuery.IncludeItemTypes = new[] { nameof(BoxSet) };
                        itemsQuery.Recursive = true;
                        itemsQuery.OrderBy = GetOrderBy(section, parent);

                        return LibraryManager.GetUserRootFolder().GetItems(itemsQuery, dataContext, cancellationToken);
                    }
                case "latestmoviereleases":
                    {
                        BaseItem parent = null;
                        var itemsQuery = GetItemsQuery(parent, request, section, dtoOptions, user, dataContext);

                        itemsQuery.IncludeItemTypes = new[] { nameof(Movie) };
                        itemsQuery.Recursive = true;
                        // Only movies premiered within the year before now are included, ordered
                        // by newest production year, then premiere date, then name.
                        itemsQuery.MinPremiereDate = DateTimeOffset.UtcNow.AddYears(-1);
                        itemsQuery.OrderBy = new[]
                        {
                            ("ProductionYear", SortOrder.Descending),
                            ("PremiereDate", SortOrder.Descending),
                            ("SortName", SortOrder.Ascending)
                        };

                        return LibraryManager.GetUserRootFolder().GetItems(itemsQuery, dataContext, cancellationToken);
                    }
                case "latestepisodereleases":
                    {
                        BaseItem parent = null;
                        var itemsQuery = GetItemsQuery(parent, request, section, dtoOptions, user, dataContext);

                        itemsQuery.IncludeItemTypes = new[] { nameof(Episode) };
                        itemsQuery.Recursive = true;
                        // Only episodes premiered in the last three months and already aired are
                        // included; within one premiere date they are ordered by parent index,
                        // then index number.
                        itemsQuery.MinPremiereDate = DateTimeOffset.UtcNow.AddMonths(-3);
                        itemsQuery.IsUnaired = false;
                        itemsQuery.OrderBy = new[]
                        {
                            ("ProductionYear", SortOrder.Descending),
                            ("PremiereDate", SortOrder.Descending),
                            ("SortParentIndexNumber", SortOrder.Ascending),
                            ("SortIndexNumber", SortOrder.Ascending)
                        };

                        return LibraryManager.GetUserRootFolder().GetItems(itemsQuery, dataContext, cancellationToken);
                    }
                // Returns the library views themselves; request paging is not applied, and the
                // total is the number of views.
                case "userviews":
                    {
                        var query = GetUserViewQuery(user, section, dataContext, cancellationToken);

                        var folders = _userViewManager.GetUserViews(query, dataContext, cancellationToken);

                        var result = new QueryResult<BaseItem>()
                        {
                            Items = folders,
                            TotalRecordCount = folders.Length
                        };

                        return result;
                    }
                // Reached only from saved sections, since the legacy path turns "nextup" into a
                // resume section.
                case "nextup":
                    {
                        var query = new NextUpQuery
                        {
                            Limit = request.Limit,
                            StartIndex = request.StartIndex,
                            UserId = user.InternalId,
                            EnableTotalRecordCount = request.EnableTotalRecordCount,
                            ExcludeUserViewIdStrings = section.ExcludedFolders
                        };

                        return _tvSeriesManager.GetNextUp(query, user, dtoOptions, dataContext, cancellationToken);
                    }
                case "activerecordings":
                    {
                        BaseItem parent = null;
                        var itemsQuery = GetItemsQuery(parent, request, section, dtoOptions, user, dataContext);

                        itemsQuery.IsInProgress = true;

                        return _liveTVManager.GetInternalRecordings(itemsQuery, false, dataContext, cancellationToken);
                    }
                case "onnow":
                    {
                        BaseItem parent = null;
                        var itemsQuery = GetItemsQuery(parent, request, section, dtoOptions, user, dataContext);

                        // Channels are fetched without user data but with their current program
                        // attached.
                        var enableUserData = false;

                        itemsQuery.DtoOptions.AddCurrentProgram = true;

                        var userSettings = UserManager.GetUserSettings(user.InternalId, Request.CancellationToken);

                        string sortField = null;
                        string sortDirection = null;
                        // The user's "livetv-channelorder" setting picks the order. A value
                        // containing "Dateplayed" sorts descending, other values pass a null
                        // direction to GetOrderBy, and a missing or empty value falls back to
                        // DefaultChannelOrder ascending.
                        if (userSettings.TryGetValue("livetv-channelorder", out sortField)
                            && !string.IsNullOrEmpty(sortField)
                            && sortField.IndexOf("Dateplayed", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            sortDirection = nameof(SortOrder.Descending);
                        }

                        if (string.IsNullOrEmpty(sortField))
                        {
                            itemsQuery.OrderBy = new[] { "DefaultChannelOrder" }
                                .Select(i => (i, SortOrder.Ascending))
                                .ToArray();
                        }
                        else
                        {
                            itemsQuery.OrderBy = BaseItemsRequest.GetOrderBy(sortField, sortDirection);
                        }

                        return _liveTVManager.GetInternalChannels(itemsQuery, enableUserData, dataContext, cancellationToken);
                    }
                case "resume":
                    {
                        // The request object itself is changed before the call, since
                        // GetResumeItems receives it: ["Episode"] becomes "Episode", and an empty
                        // ItemTypes becomes an empty string.
                        request.MediaTypes = MediaType.Video;
                        request.IncludeItemTypes = string.Join(",", section.ItemTypes);

                        return GetResumeItems(
                            request,
                            Array.Empty<long>(),
                            section.ExcludedFolders,
                            section.IncludeNextUpInResume,
                            user,
                            dtoOptions,
                            dataContext);
                    }

                // Audio resume always passes true for the next-up flag, whatever the section
                // holds, and sets no item type filter.
                case "resumeaudio":
                    {
                        request.MediaTypes = MediaType.Audio;

                        return GetResumeItems(
                            request,
                            Array.Empty<long>(),
                            section.ExcludedFolders,
                            true,
                            user,
                            dtoOptions,
                            dataContext);
                    }
            }

            return new QueryResult<BaseItem>();
        }
    }
}

using System;
using System.IO;
using RestSharp;
using System.Linq;
using System.Threading.Tasks;
using Emby.ApiClient.Model;
using Emby.ApiClient.Client;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class MusicGenresServiceApi : IApiAccessor
    {
        /// <summary>
        /// All requests built by this class go through the shared RestClient held by the given
        /// ApiClient. Base URL and any client-wide settings come from there, not from this class.
        /// </summary>
        public MusicGenresServiceApi(Client.ApiClient apiClient)
        {
            // The client is stored without a null check. A null argument surfaces only later, as a
            // NullReferenceException on the first call that touches ApiClient.
            ApiClient = apiClient;
        }

        /// <summary>
        /// Reads BaseUrl from the live RestClient options on every call. It returns null when no
        /// base URL is set instead of throwing.
        /// </summary>
        public string GetBasePath() =>
            this.ApiClient.RestClient.Options.BaseUrl?.ToString();

        /// <summary>
        /// Gets an instance of the ApiClient
        /// </summary>
        public Client.ApiClient ApiClient { get; }

        /// <summary>
        /// Gets all music genres from a given item, folder, or the entire library.
        /// </summary>
        /// <param name="artistType">Optional filter by music artist type (albumartist, contributingartist) (optional)</param>
        /// <param name="maxOfficialRating">Optional. Filter by the maximum official rating (PG, PG-13, TV-MA, etc).</param>
        /// <param name="hasThemeSong">Optional filter by items with theme songs. (optional)</param>
        /// <param name="hasThemeVideo">Optional filter by items with theme videos. (optional)</param>
        /// <param name="hasSubtitles">Optional filter by items with subtitles. (optional)</param>
        /// <param name="hasSpecialFeature">Optional filter by items with special features. (optional)</param>
        /// <param name="hasTrailer">Optional filter by items with trailers. (optional)</param>
        /// <param name="adjacentTo">Optional. Return items that are siblings of a supplied item. (optional)</param>
        /// <param name="minIndexNumber">Optional filter by minimum index number.</param>
        /// <param name="minStartDate">Optional. The minimum premiere start date. Format = ISO (optional)</param>
        /// <param name="maxStartDate">Optional. The maximum premiere start date. Format = ISO (optional)</param>
        /// <param name="minEndDate">The minimum premiere end date. Format = ISO (optional)</param>
        /// <param name="maxEndDate">The maximum premiere end date. Format = ISO (optional)</param>
        /// <param name="minPlayers">Optional filter by minimum number of game players. (optional)</param>
        /// <param name="maxPlayers">Optional filter by maximum number of game players. (optional)</param>
        /// <param name="parentIndexNumber">Optional filter by parent index number. (optional)</param>
        /// <param name="hasParentalRating">Optional filter by items that have or do not have a parental rating (optional)</param>
        /// <param name="isHD">Optional filter by items that are HD or not. (optional)</param>
        /// <param name="isUnaired">Optional filter by items that are unaired episodes or not. (optional)</param>
        /// <param name="minCommunityRating">Optional filter by minimum community rating. (optional)</param>
        /// <param name="minCriticRating">Optional filter by minimum critic rating. (optional)</param>
        /// <param name="airedDuringSeason">Gets all episodes that aired after season and episode number properties. (optional)</param>
        /// <param name="minPremiereDate">Optional. The minimum premiere date. Format = ISO (optional)</param>
        /// <param name="minDateLastSaved">Optional. The minimum last saved date. Format = ISO (optional)</param>
        /// <param name="minDateLastSavedForUser">Optional. The minimum last saved date for the current user. Format = ISO (optional)</param>
        /// <param name="maxPremiereDate">Optional. The maximum premiere date. Format = ISO (optional)</param>
        /// <param name="hasOverview">Optional filter by items that have an overview or not. (optional)</param>
        /// <param name="hasImdbId">Optional filter by items that have an imdb id or not. (optional)</param>
        /// <param name="hasTmdbId">Optional filter by items that have a tmdb id or not. (optional)</param>
        /// <param name="hasTvdbId">Optional filter by items that have a tvdb id or not. (optional)</param>
        /// <param name="excludeItemIds">Optional. If specified, results will be excluded from these items.</param>
        /// <param name="userId">Optional. Filter by user id, and attach user data (optional)</param>
        /// <param name="startIndex">Optional. The record index to start at. All items with a lower index will be dropped from the results. (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional)</param>
        /// <param name="recursive">When searching within folders, this determines whether or not the search will be recursive.</param>
        /// <param name="searchTerm">Optional. Filter based on a search term. (optional)</param>
        /// <param name="sortOrder">Sort Order - Ascending,Descending (optional)</param>
        /// <param name="parentId">The Id of the parent that should be queried. An Id is returned from the GetItems method. (optional)</param>
        /// <param name="fields">Optional. Specify additional fields of information to return in the output. This allows multiple, comma delimeted. Options: Budget, Chapters, CriticRatingSummary, CumulativeRunTimeTicks, CustomRating, DateCreated, DateLastMediaAdded, DisplayMediaType, DisplayPreferencesId, Etag, ExternalUrls, ExtraIds, HomePageUrl, ItemCounts, LocalTrailerCount, Metascore, MediaSourceCount, MediaSources, OriginalTitle, Overview, ParentId, Path, People, PlayAccess, ProductionLocations, ProductionYear, ProviderIds, PremiereDate, RunTimeTicks, Settings, SeriesGenres, SeriesStudio, SortName, SpecialEpisodeNumbers, Studios, Taglines, TagItems, Tags, TrailerUrls, SeasonUserData, MediaStreams, VoteCount, RecursiveItemCount, EndDate, PrimaryImageAspectRatio, DisplayOrder (optional)</param>
        /// <param name="excludeItemTypes">Optional. If specified, results will be filtered out based on item type. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="includeItemTypes">Optional. If specified, results will be filtered based on item type. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="anyProviderIdEquals">Optional. Filter by any provider Imdb, such as Provider.Imdb=111111 (optional)</param>
        /// <param name="filters">Optional. Specify additional filters to apply. This allows multiple, comma delimeted. Options: IsFolder, IsNotFolder, IsUnplayed, IsPlayed, IsFavorite, IsResumable, Likes, Dislikes, IsFavoriteOrLikes (optional)</param>
        /// <param name="isFavorite">Optional filter by items that are marked as favorite, or not. userId is required. (optional)</param>
        /// <param name="isMovie">Optional filter for live tv movies. (optional)</param>
        /// <param name="isSeries">Optional filter for live tv series. (optional)</param>
        /// <param name="isFolder">Optional filter by items that are marked as folders, or not. (optional)</param>
        /// <param name="isNews">Optional filter for live tv news. (optional)</param>
        /// <param name="isKids">Optional filter for live tv kids. (optional)</param>
        /// <param name="isSports">Optional filter for live tv sports. (optional)</param>
        /// <param name="isNew">Optional filter for live tv new. (optional)</param>
        /// <param name="isPremiere">Optional filter for live tv premiere. (optional)</param>
        /// <param name="isNewOrPremiere">Optional filter for live tv new or premiere. (optional)</param>
        /// <param name="isRepeat">Optional filter for live tv repeat. (optional)</param>
        /// <param name="projectToMedia">Optional. Indicates if items being queried represent media items that should be projected into. For example, this would be needed when querying artists that are represented by audio items. Otherwise, querying artists would return the underlying audio items (optional)</param>
        /// <param name="mediaTypes">Optional filter by MediaType. Allows multiple, comma delimited. (optional)</param>
        /// <param name="imageTypes">Optional. If specified, results will be filtered based on those containing image types. This allows multiple, comma delimted. (optional)</param>
        /// <param name="sortBy">Optional. Specify one or more sort orders, comma delimeted. Options: Album, AlbumArtist, Artist, Budget, CommunityRating, CriticRating, DateCreated, DatePlayed, PlayCount, PremiereDate, ProductionYear, SortName, Random, Revenue, Runtime (optional)</param>
        /// <param name="isPlayed">Optional filter by items that are played, or not. (optional)</param>
        /// <param name="genres">Optional. If specified, results will be filtered based on the genre. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="officialRatings">Optional. If specified, results will be filtered based on the official rating. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="tags">Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="excludeTags">Optional. If specified, results will be filtered based on tags excluded. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="years">Optional. If specified, results will be filtered based on production year. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="enableImages">Optional, include image information in output (optional)</param>
        /// <param name="enableUserData">Optional, include user data (optional)</param>
        /// <param name="imageTypeLimit">Optional, the max number of images to return, per image type (optional)</param>
        /// <param name="enableImageTypes">Optional. The image types to include in the output. (optional)</param>
        /// <param name="person">Optional. If specified, results will be filtered to include only those containing the specified person. (optional)</param>
        /// <param name="personIds">Optional. If specified, results will be filtered to include only those containing the specified person id. (optional)</param>
        /// <param name="personTypes">Optional. If specified, along with Person, results will be filtered to include only those containing the specified person and PersonType. Allows multiple, comma-delimited (optional)</param>
        /// <param name="studios">Optional. If specified, results will be filtered based on studio. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="studioIds">Optional. If specified, results will be filtered based on studio id. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="artists">Optional. If specified, results will be filtered based on artist. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="artistIds">Optional. If specified, results will be filtered to include only those containing the specified artist id. (optional)</param>
        /// <param name="albums">Optional. If specified, results will be filtered based on album. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="ids">Optional. If specific items are needed, specify a list of item id&#39;s to retrieve. This allows multiple, comma delimited. (optional)</param>
        /// <param name="videoTypes">Optional filter by VideoType (videofile, dvd, bluray, iso, etc). Allows multiple, comma delimited. (optional)</param>
        /// <param name="containers">Optional filter by Container. Allows multiple, comma delimited. (optional)</param>
        /// <param name="audioCodecs">Optional filter by AudioCodec. Allows multiple, comma delimited. (optional)</param>
        /// <param name="audioLayouts">Optional filter by AudioLayout. Allows multiple, comma delimited. (optional)</param>
        /// <param name="videoCodecs">Optional filter by VideoCodec. Allows multiple, comma delimited. (optional)</param>
        /// <param name="extendedVideoTypes">Optional filter by ExtendedVideoType. Allows multiple, comma delimited. (optional)</param>
        /// <param name="subtitleCodecs">Optional filter by SubtitleCodec. Allows multiple, comma delimited. (optional)</param>
        /// <param name="path">Optional filter by path. (optional)</param>
        /// <param name="minOfficialRating">Optional. Filter by the minimum official rating (PG, PG-13, TV-MA, etc). (optional)</param>
        /// <param name="isLocked">Optional filter by items that are locked. (optional)</param>
        /// <param name="isPlaceHolder">Optional filter by items that are placeholders (optional)</param>
        /// <param name="hasOfficialRating">Optional filter by items that have official ratings (optional)</param>
        /// <param name="groupItemsIntoCollections">Whether or not to hide items behind their boxsets.</param>
        /// <param name="is3D">Optional filter by items that are 3D, or not. (optional)</param>
        /// <param name="seriesStatus">Optional filter by Series Status. Allows multiple, comma delimited. (optional)</param>
        /// <param name="nameStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string. (optional)</param>
        /// <param name="artistStartsWithOrGreater">Optional filter by items whose album artist is sorted equally or greater than a given input string. (optional)</param>
        /// <param name="albumArtistStartsWithOrGreater">Optional filter by items whose album artist is sorted equally or greater than a given input string. (optional)</param>
        /// <param name="nameStartsWith">Optional filter by items whose name is sorted equally than a given input string. (optional)</param>
        /// <param name="nameLessThan">Optional filter by items whose name is equally or lesser than a given input string. (optional)</param>
        /// <returns>Task of RestResponse&lt;QueryResultBaseItemDto&gt;</returns>
        public async Task<RestResponse<QueryResultBaseItemDto>> GetMusicgenres(string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            // The route is relative to the RestClient's BaseUrl, so the full address depends on
            // how that client was configured. Only non-null arguments below add anything to this
            // request.
            var request = new RestRequest("/MusicGenres", Method.Get);
            // Every filter follows one rule: null leaves the parameter out of the query entirely
            // so the server default applies, while any non-null value is sent. An empty string is
            // not null, so it is sent as an empty value rather than omitted. Parameters are
            // appended in this order, which sets their order in the query string.
            if (artistType != null) request.AddQueryParameter("ArtistType", this.ApiClient.ParameterToString(artistType)); // query parameter
            if (maxOfficialRating != null) request.AddQueryParameter("MaxOfficialRating", this.ApiClient.ParameterToString(maxOfficialRating)); // query parameter
            // For the nullable bools, false is still sent. HasThemeSong=false asks for items
            // without theme songs, which differs from passing null and applying no theme-song
            // filter at all.
            if (hasThemeSong != null) request.AddQueryParameter("HasThemeSong", this.ApiClient.ParameterToString(hasThemeSong)); // query parameter
            if (hasThemeVideo != null) request.AddQueryParameter("HasThemeVideo", this.ApiClient.ParameterToString(hasThemeVideo)); // query parameter
            if (hasSubtitles != null) request.AddQueryParameter("HasSubtitles", this.ApiClient.ParameterToString(hasSubtitles)); // query parameter
            if (hasSpecialFeature != null) request.AddQueryParameter("HasSpecialFeature", this.ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
            if (hasTrailer != null) request.AddQueryParameter("HasTrailer", this.ApiClient.ParameterToString(hasTrailer)); // query parameter
            if (adjacentTo != null) request.AddQueryParameter("AdjacentTo", this.ApiClient.ParameterToString(adjacentTo)); // query parameter
            if (minIndexNumber != null) request.AddQueryParameter("MinIndexNumber", this.ApiClient.ParameterToString(minIndexNumber)); // query parameter
            // Date filters are plain strings passed through unparsed. The caller supplies an ISO
            // 8601 value, and a malformed one is only caught, if at all, by the server.
            if (minStartDate != null) request.AddQueryParameter("MinStartDate", this.ApiClient.ParameterToString(minStartDate)); // query parameter
            if (maxStartDate != null) request.AddQueryParameter("MaxStartDate", this.ApiClient.ParameterToString(maxStartDate)); // query parameter
            if (minEndDate != null) request.AddQueryParameter("MinEndDate", this.ApiClient.ParameterToString(minEndDate)); // query parameter
            if (maxEndDate != null) request.AddQueryParameter("MaxEndDate", this.ApiClient.ParameterToString(maxEndDate)); // query parameter
            if (minPlayers != null) request.AddQueryParameter("MinPlayers", this.ApiClient.ParameterToString(minPlayers)); // query parameter
            if (maxPlayers != null) request.AddQueryParameter("MaxPlayers", this.ApiClient.ParameterToString(maxPlayers)); // query parameter
            if (parentIndexNumber != null) request.AddQueryParameter("ParentIndexNumber", this.ApiClient.ParameterToString(parentIndexNumber)); // query parameter
            if (hasParentalRating != null) request.AddQueryParameter("HasParentalRating", this.ApiClient.ParameterToString(hasParentalRating)); // query parameter
            if (isHD != null) request.AddQueryParameter("IsHD", this.ApiClient.ParameterToString(isHD)); // query parameter
            if (isUnaired != null) request.AddQueryParameter("IsUnaired", this.ApiClient.ParameterToString(isUnaired)); // query parameter
            // Ratings are doubles. Null skips the filter, while 0 is sent and still counts as a
            // filter.
            if (minCommunityRating != null) request.AddQueryParameter("MinCommunityRating", this.ApiClient.ParameterToString(minCommunityRating)); // query parameter
            if (minCriticRating != null) request.AddQueryParameter("MinCriticRating", this.ApiClient.ParameterToString(minCriticRating)); // query parameter
            if (airedDuringSeason != null) request.AddQueryParameter("AiredDuringSeason", this.ApiClient.ParameterToString(airedDuringSeason)); // query parameter
            if (minPremiereDate != null) request.AddQueryParameter("MinPremiereDate", this.ApiClient.ParameterToString(minPremiereDate)); // query parameter
            if (minDateLastSaved != null) request.AddQueryParameter("MinDateLastSaved", this.ApiClient.ParameterToString(minDateLastSaved)); // query parameter
            if (minDateLastSavedForUser != null) request.AddQueryParameter("MinDateLastSavedForUser", this.ApiClient.ParameterToString(minDateLastSavedForUser)); // query parameter
            if (maxPremiereDate != null) request.AddQueryParameter("MaxPremiereDate", this.ApiClient.ParameterToString(maxPremiereDate)); // query parameter
            if (hasOverview != null) request.AddQueryParameter("HasOverview", this.ApiClient.ParameterToString(hasOverview)); // query parameter
            if (hasImdbId != null) request.AddQueryParameter("HasImdbId", this.ApiClient.ParameterToString(hasImdbId)); // query parameter
            if (hasTmdbId != null) request.AddQueryParameter("HasTmdbId", this.ApiClient.ParameterToString(hasTmdbId)); // query parameter
            if (hasTvdbId != null) request.AddQueryParameter("HasTvdbId", this.ApiClient.ParameterToString(hasTvdbId)); // query parameter
            // Item ids are passed through as the caller formatted them, since this method does no
            // splitting or validation.
            if (excludeItemIds != null) request.AddQueryParameter("ExcludeItemIds", this.ApiClient.ParameterToString(excludeItemIds)); // query parameter
            // Paging works with limit below. For example, startIndex 40 with limit 20 asks for
            // records 40 through 59, the third page of 20. Leaving both null sends neither, and
            // the server decides how many records to return.
            if (startIndex != null) request.AddQueryParameter("StartIndex", this.ApiClient.ParameterToString(startIndex)); // query parameter
            // Sent as given. No range check happens here, so zero or a negative value reaches the
            // server unchanged.
            if (limit != null) request.AddQueryParameter("Limit", this.ApiClient.ParameterToString(limit)); // query parameter
            // Null omits Recursive, so the server's own default decides whether a folder search
            // descends into subfolders.
            if (recursive != null) request.AddQueryParameter("Recursive", this.ApiClient.ParameterToString(recursive)); // query parameter
            if (searchTerm != null) request.AddQueryParameter("SearchTerm", this.ApiClient.ParameterToString(searchTerm)); // query parameter
            if (sortOrder != null) request.AddQueryParameter("SortOrder", this.ApiClient.ParameterToString(sortOrder)); // query parameter
            if (parentId != null) request.AddQueryParameter("ParentId", this.ApiClient.ParameterToString(parentId)); // query parameter
            // Fields is one comma-delimited string, for example "Overview,SortName". Names are not
            // validated here, so a misspelled field is sent unchanged.
            if (fields != null) request.AddQueryParameter("Fields", this.ApiClient.ParameterToString(fields)); // query parameter
            if (excludeItemTypes != null) request.AddQueryParameter("ExcludeItemTypes", this.ApiClient.ParameterToString(excludeItemTypes)); // query parameter
            if (includeItemTypes != null) request.AddQueryParameter("IncludeItemTypes", this.ApiClient.ParameterToString(includeItemTypes)); // query parameter
            if (anyProviderIdEquals != null) request.AddQueryParameter("AnyProviderIdEquals", this.ApiClient.ParameterToString(anyProviderIdEquals)); // query parameter
            if (filters != null) request.AddQueryParameter("Filters", this.ApiClient.ParameterToString(filters)); // query parameter
            // The doc above ties this filter to userId, but it is sent whether or not userId is
            // set. Keeping the two paired is left to the caller.
            if (isFavorite != null) request.AddQueryParameter("IsFavorite", this.ApiClient.ParameterToString(isFavorite)); // query parameter
            if (isMovie != null) request.AddQueryParameter("IsMovie", this.ApiClient.ParameterToString(isMovie)); // query parameter
            if (isSeries != null) request.AddQueryParameter("IsSeries", this.ApiClient.ParameterToString(isSeries)); // query parameter
            if (isFolder != null) request.AddQueryParameter("IsFolder", this.ApiClient.ParameterToString(isFolder)); // query parameter
            if (isNews != null) request.AddQueryParameter("IsNews", this.ApiClient.ParameterToString(isNews)); // query parameter
            if (isKids != null) request.AddQueryParameter("IsKids", this.ApiClient.ParameterToString(isKids)); // query parameter
            if (isSports != null) request.AddQueryParameter("IsSports", this.ApiClient.ParameterToString(isSports)); // query parameter
            if (isNew != null) request.AddQueryParameter("IsNew", this.ApiClient.ParameterToString(isNew)); // query parameter
            if (isPremiere != null) request.AddQueryParameter("IsPremiere", this.ApiClient.ParameterToString(isPremiere)); // query parameter
            if (isNewOrPremiere != null) request.AddQueryParameter("IsNewOrPremiere", this.ApiClient.ParameterToString(isNewOrPremiere)); // query parameter
            if (isRepeat != null) request.AddQueryParameter("IsRepeat", this.ApiClient.ParameterToString(isRepeat)); // query parameter
            // ProjectToMedia changes what kind of item the server returns, per the doc above.
            // Leaving it null keeps the server default.
            if (projectToMedia != null) request.AddQueryParameter("ProjectToMedia", this.ApiClient.ParameterToString(projectToMedia)); // query parameter
            if (mediaTypes != null) request.AddQueryParameter("MediaTypes", this.ApiClient.ParameterToString(mediaTypes)); // query parameter
            if (imageTypes != null) request.AddQueryParameter("ImageTypes", this.ApiClient.ParameterToString(imageTypes)); // query parameter
            if (sortBy != null) request.AddQueryParameter("SortBy", this.ApiClient.ParameterToString(sortBy)); // query parameter
            if (isPlayed != null) request.AddQueryParameter("IsPlayed", this.ApiClient.ParameterToString(isPlayed)); // query parameter
            // Genres, officialRatings, tags, excludeTags, studios, studioIds, artists and albums
            // are pipe-delimited, while most other list filters are comma-delimited. The caller
            // joins the values first. For example, "Rock|Jazz" is sent as one value with the pipe
            // escaped by RestSharp, not as two parameters.
            if (genres != null) request.AddQueryParameter("Genres", this.ApiClient.ParameterToString(genres)); // query parameter
            if (officialRatings != null) request.AddQueryParameter("OfficialRatings", this.ApiClient.ParameterToString(officialRatings)); // query parameter
            if (tags != null) request.AddQueryParameter("Tags", this.ApiClient.ParameterToString(tags)); // query parameter
            if (excludeTags != null) request.AddQueryParameter("ExcludeTags", this.ApiClient.ParameterToString(excludeTags)); // query parameter
            if (years != null) request.AddQueryParameter("Years", this.ApiClient.ParameterToString(years)); // query parameter
            if (enableImages != null) request.AddQueryParameter("EnableImages", this.ApiClient.ParameterToString(enableImages)); // query parameter
            if (enableUserData != null) request.AddQueryParameter("EnableUserData", this.ApiClient.ParameterToString(enableUserData)); // query parameter
            // ImageTypeLimit caps images per image type, not in total. For example, 1 with two
            // enabled image types can still return two images per item.
            if (imageTypeLimit != null) request.AddQueryParameter("ImageTypeLimit", this.ApiClient.ParameterToString(imageTypeLimit)); // query parameter
            if (enableImageTypes != null) request.AddQueryParameter("EnableImageTypes", this.ApiClient.ParameterToString(enableImageTypes)); // query parameter
            if (person != null) request.AddQueryParameter("Person", this.ApiClient.ParameterToString(person)); // query parameter
            if (personIds != null) request.AddQueryParameter("PersonIds", this.ApiClient.ParameterToString(personIds)); // query parameter
            if (personTypes != null) request.AddQueryParameter("PersonTypes", this.ApiClient.ParameterToString(personTypes)); // query parameter
            if (studios != null) request.AddQueryParameter("Studios", this.ApiClient.ParameterToString(studios)); // query parameter
            if (studioIds != null) request.AddQueryParameter("StudioIds", this.ApiClient.ParameterToString(studioIds)); // query parameter
            if (artists != null) request.AddQueryParameter("Artists", this.ApiClient.ParameterToString(artists)); // query parameter
            if (artistIds != null) request.AddQueryParameter("ArtistIds", this.ApiClient.ParameterToString(artistIds)); // query parameter
            if (albums != null) request.AddQueryParameter("Albums", this.ApiClient.ParameterToString(albums)); // query parameter
            // Ids, years, mediaTypes and the codec and container filters take comma-delimited
            // lists. For example, years "1999,2001" is passed as a single query value.
            if (ids != null) request.AddQueryParameter("Ids", this.ApiClient.ParameterToString(ids)); // query parameter
            if (videoTypes != null) request.AddQueryParameter("VideoTypes", this.ApiClient.ParameterToString(videoTypes)); // query parameter
            if (containers != null) request.AddQueryParameter("Containers", this.ApiClient.ParameterToString(containers)); // query parameter
            if (audioCodecs != null) request.AddQueryParameter("AudioCodecs", this.ApiClient.ParameterToString(audioCodecs)); // query parameter
            if (audioLayouts != null) request.AddQueryParameter("AudioLayouts", this.ApiClient.ParameterToString(audioLayouts)); // query parameter
            if (videoCodecs != null) request.AddQueryParameter("VideoCodecs", this.ApiClient.ParameterToString(videoCodecs)); // query parameter
            if (extendedVideoTypes != null) request.AddQueryParameter("ExtendedVideoTypes", this.ApiClient.ParameterToString(extendedVideoTypes)); // query parameter
            if (subtitleCodecs != null) request.AddQueryParameter("SubtitleCodecs", this.ApiClient.ParameterToString(subtitleCodecs)); // query parameter
            if (path != null) request.AddQueryParameter("Path", this.ApiClient.ParameterToString(path)); // query parameter
            // userId sits here in the signature, between path and minOfficialRating, not where the
            // XML docs list it. Positional callers must follow the signature order, so named
            // arguments are the safer way to call this method.
            if (userId != null) request.AddQueryParameter("UserId", this.ApiClient.ParameterToString(userId)); // query parameter
            if (minOfficialRating != null) request.AddQueryParameter("MinOfficialRating", this.ApiClient.ParameterToString(minOfficialRating)); // query parameter
            if (isLocked != null) request.AddQueryParameter("IsLocked", this.ApiClient.ParameterToString(isLocked)); // query parameter
            if (isPlaceHolder != null) request.AddQueryParameter("IsPlaceHolder", this.ApiClient.ParameterToString(isPlaceHolder)); // query parameter
            if (hasOfficialRating != null) request.AddQueryParameter("HasOfficialRating", this.ApiClient.ParameterToString(hasOfficialRating)); // query parameter
            // Though its doc omits "(optional)", this is nullable like the rest, and null leaves
            // the parameter out.
            if (groupItemsIntoCollections != null) request.AddQueryParameter("GroupItemsIntoCollections", this.ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
            if (is3D != null) request.AddQueryParameter("Is3D", this.ApiClient.ParameterToString(is3D)); // query parameter
            if (seriesStatus != null) request.AddQueryParameter("SeriesStatus", this.ApiClient.ParameterToString(seriesStatus)); // query parameter
            // NameStartsWithOrGreater, the two artist variants, NameStartsWith and NameLessThan
            // are compared by the server's sort order. Nothing is compared or trimmed on this
            // side.
            if (nameStartsWithOrGreater != null) request.AddQueryParameter("NameStartsWithOrGreater", this.ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
            if (artistStartsWithOrGreater != null) request.AddQueryParameter("ArtistStartsWithOrGreater", this.ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
            if (albumArtistStartsWithOrGreater != null) request.AddQueryParameter("AlbumArtistStartsWithOrGreater", this.ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
            if (nameStartsWith != null) request.AddQueryParameter("NameStartsWith", this.ApiClient.ParameterToString(nameStartsWith)); // query parameter
            if (nameLessThan != null) request.AddQueryParameter("NameLessThan", this.ApiClient.ParameterToString(nameLessThan)); // query parameter
            // RestSharp reports HTTP and transport failures on the returned response rather than
            // throwing, unless the client is configured otherwise. Check IsSuccessful before
            // reading Data, which stays null when the call fails or the body does not deserialize.
            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context, so a caller that blocks on this task from a UI or classic ASP.NET thread
            // does not deadlock.
            return await this.ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets a music genre, by name
        /// </summary>
        /// <param name="name">The genre name.</param>
        /// <param name="userId">The user id. (optional)</param>
        /// <returns>Task of RestResponse&lt;BaseItemDto&gt;</returns>
        public async Task<RestResponse<BaseItemDto>> GetMusicgenresByName(string name, string userId)
        {
            // verify the required parameter 'name' is set
            if (name == null)
                throw new ApiException("Missing required parameter 'name' when calling MusicGenresServiceApi->GetMusicgenresByName");
            // The null check above runs before any request is built, so a missing name fails fast
            // with ApiException and no network call. An empty string passes that check and is
            // placed into the route as is.
            var request = new RestRequest("/MusicGenres/{Name}", Method.Get);
            // The value replaces the {Name} token in the route, and RestSharp escapes it as a path
            // segment. A genre such as "Hip Hop" goes out as /MusicGenres/Hip%20Hop and "R&B" as
            // /MusicGenres/R%26B, so callers pass the raw name and must not pre-encode it, or it
            // is escaped twice.
            if (name != null) request.AddParameter("Name", this.ApiClient.ParameterToString(name), ParameterType.UrlSegment); // path parameter
            // When userId is null, no UserId parameter is sent, and the genre comes back without
            // per-user data attached.
            if (userId != null) request.AddQueryParameter("UserId", this.ApiClient.ParameterToString(userId)); // query parameter
            return await this.ApiClient.RestClient.ExecuteAsync<BaseItemDto>(request).ConfigureAwait(false);
        }

    }
}

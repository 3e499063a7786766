using System;
using System.Threading.Tasks;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class GenresServiceApi : IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenresServiceApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="apiClient">an instance of ApiClient</param>
        public GenresServiceApi(ApiClient.Client.ApiClient apiClient)
        {
            // Both endpoint methods send their requests through this client's RestClient. Its base
            // URL and any defaults configured on it therefore apply to every call made from this
            // instance.
            ApiClient = apiClient;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // BaseUrl may be unset on the RestClient options. The null-conditional returns null in
            // that case rather than throwing.
            return ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        /// <summary>
        /// Gets the API client.
        /// </summary>
        /// <value>An instance of the ApiClient</value>
        public ApiClient.Client.ApiClient ApiClient { get; }


        /// <summary>
        /// Gets all genres from a given item, folder, or the entire library. Gets genres for the given request.
        /// </summary>
        /// <param name="artistType">Optional filter by artist type, present among the TV Show. (optional)</param>
        /// <param name="maxOfficialRating">Optional filter by maximum official rating (PG, PG-13, TV-MA, etc). (optional)</param>
        /// <param name="hasThemeSong">Optional filter by items with theme songs. (optional)</param>
        /// <param name="hasThemeVideo">Optional filter by items with theme videos. (optional)</param>
        /// <param name="hasSubtitles">Optional filter by items with subtitles. (optional)</param>
        /// <param name="hasSpecialFeature">Optional filter by items with special features. (optional)</param>
        /// <param name="hasTrailer">Optional filter by items with trailers. (optional)</param>
        /// <param name="adjacentTo">Optional. Return items that are siblings of a supplied item. (optional)</param>
        /// <param name="minIndexNumber">Optional filter by minimum index number. (optional)</param>
        /// <param name="minStartDate">Optional. The minimum premiere date. Format = ISO. (optional)</param>
        /// <param name="maxStartDate">Optional. The maximum premiere date. Format = ISO. (optional)</param>
        /// <param name="minEndDate">Optional. (optional)</param>
        /// <param name="maxEndDate">Optional. (optional)</param>
        /// <param name="minPlayers">Optional filter by minimum number of game players. (optional)</param>
        /// <param name="maxPlayers">Optional filter by maximum number of game players. (optional)</param>
        /// <param name="parentIndexNumber">Optional filter by parent index number. (optional)</param>
        /// <param name="hasParentalRating">Optional filter by items that have or do not have a parental rating (optional)</param>
        /// <param name="isHD">Optional filter by items that are HD or not. (optional)</param>
        /// <param name="isUnaired">Optional filter by items that are unaired episodes or not. (optional)</param>
        /// <param name="minCommunityRating">Optional filter by minimum community rating. (optional)</param>
        /// <param name="minCriticRating">Optional filter by minimum critic rating. (optional)</param>
        /// <param name="airedDuringSeason">Gets all episodes that aired after the season including the given year/season (optional)</param>
        /// <param name="minPremiereDate">Optional. The minimum premiere date. Format = ISO. (optional)</param>
        /// <param name="minDateLastSaved">Optional. The minimum last saved date. Format = ISO. (optional)</param>
        /// <param name="minDateLastSavedForUser">Optional. The minimum last saved date for the current user. Format = ISO. (optional)</param>
        /// <param name="maxPremiereDate">Optional. The maximum premiere date. Format = ISO. (optional)</param>
        /// <param name="hasOverview">Optional filter by items that have an overview or not. (optional)</param>
        /// <param name="hasImdbId">Optional filter by items that have an IMDb id or not. (optional)</param>
        /// <param name="hasTmdbId">Optional filter by items that have a TMDb id or not. (optional)</param>
        /// <param name="hasTvdbId">Optional filter by items that have a TVDb id or not. (optional)</param>
        /// <param name="excludeItemIds">Optional. If specified, results will be filtered based on item ids. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="startIndex">Optional. The record index to start at. All items with a lower index will be dropped from the results. (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional)</param>
        /// <param name="recursive">When searching within folders, this determines whether or not the search will be recursive. true/false (optional)</param>
        /// <param name="searchTerm">Optional. Filter based on a search term. (optional)</param>
        /// <param name="sortOrder">Sort Order - Ascending,Descending (optional)</param>
        /// <param name="parentId">Specify this to localize the search to a specific item or folder. Omit to use the root (optional)</param>
        /// <param name="fields">Optional. Specify additional fields of information to return in the output. This allows multiple, comma delimeted. Options: Budget, Chapters, DateCreated, Genres, HomePageUrl, IndexOptions, MediaStreams, Overview, ParentId, Path, People, ProviderIds, PrimaryImageAspectRatio, Revenue, SortName, Studios, Taglines (optional)</param>
        /// <param name="excludeItemTypes">Optional. If specified, results will be filtered out based on item type. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="includeItemTypes">Optional. If specified, results will be filtered based on item type. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="anyProviderIdEquals">Optional filter by items with the specified Id. Format: {ProviderName}.{Value} (optional)</param>
        /// <param name="filters">Optional. Specify additional filters to apply. This allows multiple, comma delimeted. Options: IsFolder, IsNotFolder, IsUnplayed, IsPlayed, IsFavorite, IsResumable, Likes, Dislikes, IsFavoriteOrLikes (optional)</param>
        /// <param name="isFavorite">Optional filter by items that are marked as favorite, or not. (optional)</param>
        /// <param name="isMovie">Optional filter for live tv movies - true, false, or null for all programs. (optional)</param>
        /// <param name="isSeries">Optional filter for live tv series - true, false, or null for all programs. (optional)</param>
        /// <param name="isFolder">Optional filter by items that are folders, or not. (optional)</param>
        /// <param name="isNews">Optional filter for live tv news - true, false, or null for all programs. (optional)</param>
        /// <param name="isKids">Optional filter for live tv kids - true, false, or null for all programs. (optional)</param>
        /// <param name="isSports">Optional filter for live tv sports - true, false, or null for all programs. (optional)</param>
        /// <param name="isNew">Optional filter for live tv new - true, false, or null for all programs. (optional)</param>
        /// <param name="isPremiere">Optional filter for live tv premieres - true, false, or null for all programs. (optional)</param>
        /// <param name="isNewOrPremiere">Optional filter for live tv new or premieres - true, false, or null for all programs. (optional)</param>
        /// <param name="isRepeat">Optional filter for live tv repeats - true, false, or null for all programs. (optional)</param>
        /// <param name="projectToMedia">Optional. (optional)</param>
        /// <param name="mediaTypes">Optional filter by MediaType. Allows multiple, comma delimeted. (optional)</param>
        /// <param name="imageTypes">Optional. If specified, results will be filtered to items that have images of those types. Allows multiple, comma delimeted. (optional)</param>
        /// <param name="sortBy">Optional. Specify one or more sort orders, comma delimeted. Options: Album, AlbumArtist, Artist, DateCreated, OfficialRating, DatePlayed, PremiereDate, StartDate, SortName, Name, Random, Revenue, PlayCount, CommunityRating (optional)</param>
        /// <param name="isPlayed">Optional filter by items that are played, or not. (optional)</param>
        /// <param name="genres">Optional. If specified, results will be filtered based on genre. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="officialRatings">Optional. If specified, results will be filtered based on OfficialRating. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="tags">Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="excludeTags">Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimeted. (optional)</param>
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
        /// <param name="artists">Optional. If specified, results will be filtered to include only those containing the specified artist. (optional)</param>
        /// <param name="artistIds">Optional. If specified, results will be filtered to include only those containing the specified artist id. (optional)</param>
        /// <param name="albums">Optional. If specified, results will be filtered based on album. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="ids">Optional. If specific items are needed, specify a list of item id&#39;s to retrieve. This allows multiple, comma delimited. (optional)</param>
        /// <param name="videoTypes">Optional filter by VideoType (videofile, dvd, bluray, iso). Allows multiple, comma delimited. (optional)</param>
        /// <param name="containers">Optional filter by Container. Allows multiple, comma delimited. (optional)</param>
        /// <param name="audioCodecs">Optional filter by Audio Codec. Allows multiple, comma delimited. (optional)</param>
        /// <param name="audioLayouts">Optional filter by Audio Layout. Allows multiple, comma delimited. (optional)</param>
        /// <param name="videoCodecs">Optional filter by Video Codec. Allows multiple, comma delimited. (optional)</param>
        /// <param name="extendedVideoTypes">Optional filter by ExtendedVideoType. Allows multiple, comma delimited. (optional)</param>
        /// <param name="subtitleCodecs">Optional filter by Subtitle Codec. Allows multiple, comma delimited. (optional)</param>
        /// <param name="path">Optional filter by Path. (optional)</param>
        /// <param name="userId">User id (optional)</param>
        /// <param name="minOfficialRating">Optional filter by minimum official rating (PG, PG-13, TV-MA, etc). (optional)</param>
        /// <param name="isLocked">Optional filter by locked item. (optional)</param>
        /// <param name="isPlaceHolder">Optional filter by placeholder item. (optional)</param>
        /// <param name="hasOfficialRating">Optional filter by items that have an official rating. (optional)</param>
        /// <param name="groupItemsIntoCollections">Optional. Whether or not to hide items behind their boxsets. (optional)</param>
        /// <param name="is3D">Optional filter by items that are 3D, or not. (optional)</param>
        /// <param name="seriesStatus">Optional filter by Series Status. Allows multiple, comma delimeted. (optional)</param>
        /// <param name="nameStartsWithOrGreater">Optional filter by items whose name is sorted equally to or greater than a given input string. (optional)</param>
        /// <param name="artistStartsWithOrGreater">Optional filter by items whose artist is sorted equally or greater than a given input string. (optional)</param>
        /// <param name="albumArtistStartsWithOrGreater">Optional filter by items whose album artist is sorted equally or greater than a given input string. (optional)</param>
        /// <param name="nameStartsWith">Optional filter by items whose sortable name starts with the value. (optional)</param>
        /// <param name="nameLessThan">Optional filter by items whose sortable name is less than the value. (optional)</param>
        /// <returns>Task of RestResponse&lt;QueryResultBaseItemDto&gt;</returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultBaseItemDto>> GetGenres(string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            // A new request is built on every call, so parameters never carry over between calls.
            // The relative path is resolved against the RestClient's base URL, and all filters go
            // in the query string of a GET with no body.
            var request = new RestRequest("/Genres", Method.Get);

            // A filter is added only when its argument is non-null, so null leaves the server's
            // default in place. Any non-null value is sent as given: false for a bool? is sent as
            // an explicit filter and does not mean "no filter", and an empty string is still sent
            // as a parameter with an empty value. The same rule applies to every check below.
            if (artistType != null)
                request.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // query parameter
            // The query names are written out by hand in PascalCase and must match what the server
            // expects. Renaming a C# parameter does not change the wire name, and a typo here
            // would make the filter silently ignored rather than fail.
            if (maxOfficialRating != null)
                request.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // query parameter
            if (hasThemeSong != null)
                request.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // query parameter
            if (hasThemeVideo != null)
                request.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // query parameter
            if (hasSubtitles != null)
                request.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // query parameter
            if (hasSpecialFeature != null)
                request.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
            if (hasTrailer != null)
                request.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // query parameter
            if (adjacentTo != null)
                request.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // query parameter
            if (minIndexNumber != null)
                request.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // query parameter
            // Date filters are plain strings with no parsing or validation on the client. The
            // caller must supply the ISO format the parameter documentation asks for, and a
            // malformed value only shows up in the server's response.
            if (minStartDate != null)
                request.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate)); // query parameter
            if (maxStartDate != null)
                request.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate)); // query parameter
            if (minEndDate != null)
                request.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate)); // query parameter
            if (maxEndDate != null)
                request.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate)); // query parameter
            if (minPlayers != null)
                request.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers)); // query parameter
            if (maxPlayers != null)
                request.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers)); // query parameter
            if (parentIndexNumber != null)
                request.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber)); // query parameter
            if (hasParentalRating != null)
                request.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating)); // query parameter
            if (isHD != null)
                request.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD)); // query parameter
            if (isUnaired != null)
                request.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired)); // query parameter
            // Rating thresholds are doubles and are turned into text by ParameterToString, the
            // same way as every other value in this method.
            if (minCommunityRating != null)
                request.AddQueryParameter("MinCommunityRating", ApiClient.ParameterToString(minCommunityRating)); // query parameter
            if (minCriticRating != null)
                request.AddQueryParameter("MinCriticRating", ApiClient.ParameterToString(minCriticRating)); // query parameter
            if (airedDuringSeason != null)
                request.AddQueryParameter("AiredDuringSeason", ApiClient.ParameterToString(airedDuringSeason)); // query parameter
            if (minPremiereDate != null)
                request.AddQueryParameter("MinPremiereDate", ApiClient.ParameterToString(minPremiereDate)); // query parameter
            if (minDateLastSaved != null)
                request.AddQueryParameter("MinDateLastSaved", ApiClient.ParameterToString(minDateLastSaved)); // query parameter
            if (minDateLastSavedForUser != null)
                request.AddQueryParameter("MinDateLastSavedForUser", ApiClient.ParameterToString(minDateLastSavedForUser)); // query parameter
            if (maxPremiereDate != null)
                request.AddQueryParameter("MaxPremiereDate", ApiClient.ParameterToString(maxPremiereDate)); // query parameter
            if (hasOverview != null)
                request.AddQueryParameter("HasOverview", ApiClient.ParameterToString(hasOverview)); // query parameter
            if (hasImdbId != null)
                request.AddQueryParameter("HasImdbId", ApiClient.ParameterToString(hasImdbId)); // query parameter
            if (hasTmdbId != null)
                request.AddQueryParameter("HasTmdbId", ApiClient.ParameterToString(hasTmdbId)); // query parameter
            if (hasTvdbId != null)
                request.AddQueryParameter("HasTvdbId", ApiClient.ParameterToString(hasTvdbId)); // query parameter
            // List-valued filters are a single string passed through unchanged, and this client
            // never splits or joins them. The caller must join the values with the separator the
            // parameter documentation gives. That is a comma for most lists, such as ids, item
            // types, media types and codecs.
            if (excludeItemIds != null)
                request.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds)); // query parameter
            // StartIndex and Limit are sent independently, so either can be used alone. For
            // example, StartIndex 20 with Limit 10 asks for the records at positions 20 through
            // 29, and StartIndex 20 with no Limit asks for everything from position 20 on.
            if (startIndex != null)
                request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // query parameter
            // A limit of 0 is non-null, so it is sent as Limit=0 and is not treated as "no limit".
            // Pass null to leave the count up to the server.
            if (limit != null)
                request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
            if (recursive != null)
                request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // query parameter
            if (searchTerm != null)
                request.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // query parameter
            if (sortOrder != null)
                request.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder)); // query parameter
            if (parentId != null)
                request.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId)); // query parameter
            if (fields != null)
                request.AddQueryParameter("Fields", ApiClient.ParameterToString(fields)); // query parameter
            if (excludeItemTypes != null)
                request.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes)); // query parameter
            if (includeItemTypes != null)
                request.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes)); // query parameter
            if (anyProviderIdEquals != null)
                request.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals)); // query parameter
            if (filters != null)
                request.AddQueryParameter("Filters", ApiClient.ParameterToString(filters)); // query parameter
            if (isFavorite != null)
                request.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite)); // query parameter
            if (isMovie != null)
                request.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie)); // query parameter
            if (isSeries != null)
                request.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries)); // query parameter
            if (isFolder != null)
                request.AddQueryParameter("IsFolder", ApiClient.ParameterToString(isFolder)); // query parameter
            if (isNews != null)
                request.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews)); // query parameter
            if (isKids != null)
                request.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids)); // query parameter
            if (isSports != null)
                request.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports)); // query parameter
            if (isNew != null)
                request.AddQueryParameter("IsNew", ApiClient.ParameterToString(isNew)); // query parameter
            if (isPremiere != null)
                request.AddQueryParameter("IsPremiere", ApiClient.ParameterToString(isPremiere)); // query parameter
            if (isNewOrPremiere != null)
                request.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere)); // query parameter
            if (isRepeat != null)
                request.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat)); // query parameter
            if (projectToMedia != null)
                request.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia)); // query parameter
            if (mediaTypes != null)
                request.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes)); // query parameter
            if (imageTypes != null)
                request.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes)); // query parameter
            if (sortBy != null)
                request.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy)); // query parameter
            if (isPlayed != null)
                request.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed)); // query parameter
            // Genres, OfficialRatings, Tags, ExcludeTags, Studios, StudioIds and Albums take
            // pipe-separated lists according to their parameter documentation, unlike the
            // comma-separated lists elsewhere. A comma inside one of these values is therefore
            // passed on as part of a single entry, not as a separator.
            if (genres != null)
                request.AddQueryParameter("Genres", ApiClient.ParameterToString(genres)); // query parameter
            if (officialRatings != null)
                request.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings)); // query parameter
            if (tags != null)
                request.AddQueryParameter("Tags", ApiClient.ParameterToString(tags)); // query parameter
            if (excludeTags != null)
                request.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags)); // query parameter
            if (years != null)
                request.AddQueryParameter("Years", ApiClient.ParameterToString(years)); // query parameter
            if (enableImages != null)
                request.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages)); // query parameter
            if (enableUserData != null)
                request.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData)); // query parameter
            if (imageTypeLimit != null)
                request.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit)); // query parameter
            if (enableImageTypes != null)
                request.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes)); // query parameter
            // Person, PersonIds and PersonTypes are each sent independently when non-null.
            // According to the parameter documentation, PersonTypes narrows the results only
            // together with Person.
            if (person != null)
                request.AddQueryParameter("Person", ApiClient.ParameterToString(person)); // query parameter
            if (personIds != null)
                request.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds)); // query parameter
            if (personTypes != null)
                request.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes)); // query parameter
            if (studios != null)
                request.AddQueryParameter("Studios", ApiClient.ParameterToString(studios)); // query parameter
            if (studioIds != null)
                request.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds)); // query parameter
            if (artists != null)
                request.AddQueryParameter("Artists", ApiClient.ParameterToString(artists)); // query parameter
            if (artistIds != null)
                request.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds)); // query parameter
            if (albums != null)
                request.AddQueryParameter("Albums", ApiClient.ParameterToString(albums)); // query parameter
            if (ids != null)
                request.AddQueryParameter("Ids", ApiClient.ParameterToString(ids)); // query parameter
            if (videoTypes != null)
                request.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes)); // query parameter
            if (containers != null)
                request.AddQueryParameter("Containers", ApiClient.ParameterToString(containers)); // query parameter
            if (audioCodecs != null)
                request.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs)); // query parameter
            if (audioLayouts != null)
                request.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts)); // query parameter
            if (videoCodecs != null)
                request.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs)); // query parameter
            if (extendedVideoTypes != null)
                request.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes)); // query parameter
            if (subtitleCodecs != null)
                request.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs)); // query parameter
            if (path != null)
                request.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // query parameter
            // The same "UserId" query name is used by GetGenresByName. Both methods send it only
            // when it is non-null.
            if (userId != null)
                request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter
            if (minOfficialRating != null)
                request.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating)); // query parameter
            if (isLocked != null)
                request.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked)); // query parameter
            if (isPlaceHolder != null)
                request.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder)); // query parameter
            if (hasOfficialRating != null)
                request.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating)); // query parameter
            if (groupItemsIntoCollections != null)
                request.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
            if (is3D != null)
                request.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D)); // query parameter
            if (seriesStatus != null)
                request.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus)); // query parameter
            if (nameStartsWithOrGreater != null)
                request.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
            if (artistStartsWithOrGreater != null)
                request.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
            if (albumArtistStartsWithOrGreater != null)
                request.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
            if (nameStartsWith != null)
                request.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith)); // query parameter
            // NameLessThan and the StartsWith filters are all independent, so several of them can
            // be combined in one request.
            if (nameLessThan != null)
                request.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(request).ConfigureAwait(false);

            // The response goes back to the caller without any check of its status code, error or
            // Data. An unsuccessful call or a body that could not be read as
            // QueryResultBaseItemDto must be detected by the caller on the returned RestResponse.
            return response;
        }
        /// <summary>
        /// Gets a genre, by name
        /// </summary>
        /// <exception cref="Emby.ApiClient.Client.ApiException">Thrown when the required parameter is missing</exception>
        /// <param name="name">Genre name</param>
        /// <param name="userId">(optional)</param>
        /// <returns>Task of RestResponse&lt;BaseItemDto&gt;</returns>
        public async System.Threading.Tasks.Task<RestResponse<BaseItemDto>> GetGenresByName(string name, string userId)
        {
            // verify the required parameter 'name' is set
            if (name == null)
                throw new ApiException("Missing required parameter 'name' when calling GenresServiceApi->GetGenresByName");
            // RestSharp fills the {Name} placeholder from the UrlSegment parameter named "Name"
            // added below, so the two names must match exactly. The genre name therefore travels
            // in the path, not in the query string.
            var request = new RestRequest("/Genres/{Name}", Method.Get);

            // This is always true here, because the check above has already thrown on null.
            if (name != null)
                request.AddParameter("Name", ApiClient.ParameterToString(name), ParameterType.UrlSegment); // path (url segment) parameter
            // UserId is optional and goes in the query string, so the path stays /Genres/{Name}
            // with or without it.
            if (userId != null)
                request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter

            // make the HTTP request
            var response = await this.ApiClient.RestClient.ExecuteAsync<BaseItemDto>(request).ConfigureAwait(false);

            // As in GetGenres, the response is returned unchecked. The caller must test success
            // and Data before using the BaseItemDto.
            return response;
        }
    }
}

/*
 * Builds and sends one GET request for the extended video types resource and returns the server's
 * reply as a typed result. The one method takes every filter, paging, sorting and field-selection
 * option as a separate optional argument. It adds a query parameter only for the arguments the
 * caller actually set and leaves every other setting to the server. Each value is turned into text
 * through ApiClient.ParameterToString before it is added. The finished request goes out through
 * the shared ApiClient.RestClient, so whatever is configured on that client also applies to this
 * call. Each call builds a fresh request and keeps no state between calls.
 */
using System;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class TagServiceApi : IApiAccessor
    {
        /// <summary>
        /// Gets the extended video types.
        /// </summary>
        /// <param name="artistType">ArtistType</param>
        /// <param name="maxOfficialRating">MaxOfficialRating</param>
        /// <param name="hasThemeSong">HasThemeSong</param>
        /// <param name="hasThemeVideo">HasThemeVideo</param>
        /// <param name="hasSubtitles">HasSubtitles</param>
        /// <param name="hasSpecialFeature">HasSpecialFeature</param>
        /// <param name="hasTrailer">HasTrailer</param>
        /// <param name="adjacentTo">AdjacentTo</param>
        /// <param name="minIndexNumber">MinIndexNumber</param>
        /// <param name="minStartDate">MinStartDate</param>
        /// <param name="maxStartDate">MaxStartDate</param>
        /// <param name="minEndDate">MinEndDate</param>
        /// <param name="maxEndDate">MaxEndDate</param>
        /// <param name="minPlayers">MinPlayers</param>
        /// <param name="maxPlayers">MaxPlayers</param>
        /// <param name="parentIndexNumber">ParentIndexNumber</param>
        /// <param name="hasParentalRating">HasParentalRating</param>
        /// <param name="isHD">IsHD</param>
        /// <param name="isUnaired">IsUnaired</param>
        /// <param name="minCommunityRating">MinCommunityRating</param>
        /// <param name="minCriticRating">MinCriticRating</param>
        /// <param name="airedDuringSeason">AiredDuringSeason</param>
        /// <param name="minPremiereDate">MinPremiereDate</param>
        /// <param name="minDateLastSaved">MinDateLastSaved</param>
        /// <param name="minDateLastSavedForUser">MinDateLastSavedForUser</param>
        /// <param name="maxPremiereDate">MaxPremiereDate</param>
        /// <param name="hasOverview">HasOverview</param>
        /// <param name="hasImdbId">HasImdbId</param>
        /// <param name="hasTmdbId">HasTmdbId</param>
        /// <param name="hasTvdbId">HasTvdbId</param>
        /// <param name="excludeItemIds">ExcludeItemIds</param>
        /// <param name="startIndex">StartIndex</param>
        /// <param name="limit">Limit</param>
        /// <param name="recursive">Recursive</param>
        /// <param name="searchTerm">SearchTerm</param>
        /// <param name="sortOrder">SortOrder</param>
        /// <param name="parentId">ParentId</param>
        /// <param name="fields">Fields</param>
        /// <param name="excludeItemTypes">ExcludeItemTypes</param>
        /// <param name="includeItemTypes">IncludeItemTypes</param>
        /// <param name="anyProviderIdEquals">AnyProviderIdEquals</param>
        /// <param name="filters">Filters</param>
        /// <param name="isFavorite">IsFavorite</param>
        /// <param name="isMovie">IsMovie</param>
        /// <param name="isSeries">IsSeries</param>
        /// <param name="isFolder">IsFolder</param>
        /// <param name="isNews">IsNews</param>
        /// <param name="isKids">IsKids</param>
        /// <param name="isSports">IsSports</param>
        /// <param name="isNew">IsNew</param>
        /// <param name="isPremiere">IsPremiere</param>
        /// <param name="isNewOrPremiere">IsNewOrPremiere</param>
        /// <param name="isRepeat">IsRepeat</param>
        /// <param name="projectToMedia">ProjectToMedia</param>
        /// <param name="mediaTypes">MediaTypes</param>
        /// <param name="imageTypes">ImageTypes</param>
        /// <param name="sortBy">SortBy</param>
        /// <param name="isPlayed">IsPlayed</param>
        /// <param name="genres">Genres</param>
        /// <param name="officialRatings">OfficialRatings</param>
        /// <param name="tags">Tags</param>
        /// <param name="excludeTags">ExcludeTags</param>
        /// <param name="years">Years</param>
        /// <param name="enableImages">EnableImages</param>
        /// <param name="enableUserData">EnableUserData</param>
        /// <param name="imageTypeLimit">ImageTypeLimit</param>
        /// <param name="enableImageTypes">EnableImageTypes</param>
        /// <param name="person">Person</param>
        /// <param name="personIds">PersonIds</param>
        /// <param name="personTypes">PersonTypes</param>
        /// <param name="studios">Studios</param>
        /// <param name="studioIds">StudioIds</param>
        /// <param name="artists">Artists</param>
        /// <param name="artistIds">ArtistIds</param>
        /// <param name="albums">Albums</param>
        /// <param name="ids">Ids</param>
        /// <param name="videoTypes">VideoTypes</param>
        /// <param name="containers">Containers</param>
        /// <param name="audioCodecs">AudioCodecs</param>
        /// <param name="audioLayouts">AudioLayouts</param>
        /// <param name="videoCodecs">VideoCodecs</param>
        /// <param name="extendedVideoTypes">ExtendedVideoTypes</param>
        /// <param name="subtitleCodecs">SubtitleCodecs</param>
        /// <param name="path">Path</param>
        /// <param name="userId">UserId</param>
        /// <param name="minOfficialRating">MinOfficialRating</param>
        /// <param name="isLocked">IsLocked</param>
        /// <param name="isPlaceHolder">IsPlaceHolder</param>
        /// <param name="hasOfficialRating">HasOfficialRating</param>
        /// <param name="groupItemsIntoCollections">GroupItemsIntoCollections</param>
        /// <param name="is3D">Is3D</param>
        /// <param name="seriesStatus">SeriesStatus</param>
        /// <param name="nameStartsWithOrGreater">NameStartsWithOrGreater</param>
        /// <param name="artistStartsWithOrGreater">ArtistStartsWithOrGreater</param>
        /// <param name="albumArtistStartsWithOrGreater">AlbumArtistStartsWithOrGreater</param>
        /// <param name="nameStartsWith">NameStartsWith</param>
        /// <param name="nameLessThan">NameLessThan</param> 
        public async System.Threading.Tasks.Task<RestResponse<QueryResultUserLibraryTagItem>> GetExtendedvideotypes (string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            // The resource path starts with a slash and names no host, so RestSharp resolves it
            // against the base address configured on ApiClient.RestClient; changing that base
            // address moves this call too. Method.Get sends no body, so every option below travels
            // in the query string, and long lists of ids or names all add to the URL length.
            var request = new RestRequest("/ExtendedVideoTypes", Method.Get);

            // Each line below follows the same rule: a null argument is skipped, so the parameter
            // is absent from the URL and the server applies its own default. Any non-null value is
            // sent, including an empty string, which becomes a parameter with no text rather than
            // being dropped. The third argument, true, asks RestSharp to URL-encode the value, so
            // spaces, commas or ampersands inside the caller's text cannot split or corrupt the
            // query string.
            if (artistType != null) request.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType), true); // query parameter
            if (maxOfficialRating != null) request.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating), true); // query parameter
            // The nullable booleans are tested against null, not against true, so false is a real
            // filter value. Passing hasThemeSong as false adds HasThemeSong with the false text,
            // while leaving it null adds nothing. A caller who means "don't care" must pass null,
            // not false.
            if (hasThemeSong != null) request.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong), true); // query parameter
            if (hasThemeVideo != null) request.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo), true); // query parameter
            if (hasSubtitles != null) request.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles), true); // query parameter
            if (hasSpecialFeature != null) request.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature), true); // query parameter
            if (hasTrailer != null) request.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer), true); // query parameter
            if (adjacentTo != null) request.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo), true); // query parameter
            // The nullable integers follow the same null test, so zero counts as a value and is
            // sent. A minIndexNumber of 0 adds MinIndexNumber, which is a different request from
            // leaving it null.
            if (minIndexNumber != null) request.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber), true); // query parameter
            // The date bounds are plain strings, not DateTime values, so this method does no
            // parsing or formatting of its own. Whatever text the caller passes is encoded and
            // forwarded as given, and the caller must choose a format the server accepts.
            if (minStartDate != null) request.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate), true); // query parameter
            if (maxStartDate != null) request.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate), true); // query parameter
            if (minEndDate != null) request.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate), true); // query parameter
            if (maxEndDate != null) request.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate), true); // query parameter
            // MinPlayers and MaxPlayers are sent independently. Nothing here checks that the
            // minimum is not above the maximum, so such a pair reaches the server unchanged.
            if (minPlayers != null) request.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers), true); // query parameter
            if (maxPlayers != null) request.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers), true); // query parameter
            if (parentIndexNumber != null) request.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber), true); // query parameter
            if (hasParentalRating != null) request.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating), true); // query parameter
            if (isHD != null) request.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD), true); // query parameter
            if (isUnaired != null) request.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired), true); // query parameter
            // The two rating minimums are nullable doubles and pass through ParameterToString like
            // every other value, so the text written for a fractional value is set by that helper,
            // not by code here.
            if (minCommunityRating != null) request.AddQueryParameter("MinCommunityRating", ApiClient.ParameterToString(minCommunityRating), true); // query parameter
            if (minCriticRating != null) request.AddQueryParameter("MinCriticRating", ApiClient.ParameterToString(minCriticRating), true); // query parameter
            if (airedDuringSeason != null) request.AddQueryParameter("AiredDuringSeason", ApiClient.ParameterToString(airedDuringSeason), true); // query parameter
            // MinPremiereDate and MaxPremiereDate are not next to each other in this list. The
            // order of these lines only sets the order in which parameters are added to the
            // request, not what they mean.
            if (minPremiereDate != null) request.AddQueryParameter("MinPremiereDate", ApiClient.ParameterToString(minPremiereDate), true); // query parameter
            if (minDateLastSaved != null) request.AddQueryParameter("MinDateLastSaved", ApiClient.ParameterToString(minDateLastSaved), true); // query parameter
            if (minDateLastSavedForUser != null) request.AddQueryParameter("MinDateLastSavedForUser", ApiClient.ParameterToString(minDateLastSavedForUser), true); // query parameter
            if (maxPremiereDate != null) request.AddQueryParameter("MaxPremiereDate", ApiClient.ParameterToString(maxPremiereDate), true); // query parameter
            if (hasOverview != null) request.AddQueryParameter("HasOverview", ApiClient.ParameterToString(hasOverview), true); // query parameter
            if (hasImdbId != null) request.AddQueryParameter("HasImdbId", ApiClient.ParameterToString(hasImdbId), true); // query parameter
            if (hasTmdbId != null) request.AddQueryParameter("HasTmdbId", ApiClient.ParameterToString(hasTmdbId), true); // query parameter
            if (hasTvdbId != null) request.AddQueryParameter("HasTvdbId", ApiClient.ParameterToString(hasTvdbId), true); // query parameter
            // ExcludeItemIds, like the other plural-named string arguments below, is one string
            // taken whole. This method does not split, join or validate a list, so any separators
            // must already be in the text the caller builds.
            if (excludeItemIds != null) request.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds), true); // query parameter
            // startIndex and limit are independent. Setting startIndex 20 and limit 10 adds both
            // parameters, while setting only limit leaves the start to the server. A limit of 0 is
            // still sent, because only null is skipped.
            if (startIndex != null) request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex), true); // query parameter
            if (limit != null) request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit), true); // query parameter
            if (recursive != null) request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive), true); // query parameter
            // Search text often holds spaces and symbols, and it reaches the server intact only
            // because encoding is switched on by the true argument.
            if (searchTerm != null) request.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm), true); // query parameter
            if (sortOrder != null) request.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder), true); // query parameter
            if (parentId != null) request.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId), true); // query parameter
            // Fields is passed as raw text, like SortBy and SortOrder further down. Nothing here
            // checks that the names it holds are known to the server.
            if (fields != null) request.AddQueryParameter("Fields", ApiClient.ParameterToString(fields), true); // query parameter
            if (excludeItemTypes != null) request.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes), true); // query parameter
            if (includeItemTypes != null) request.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes), true); // query parameter
            if (anyProviderIdEquals != null) request.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals), true); // query parameter
            if (filters != null) request.AddQueryParameter("Filters", ApiClient.ParameterToString(filters), true); // query parameter
            // The run of Is… flags from here to IsRepeat all use the three-way rule: null leaves
            // the parameter out, while true or false is sent. Several of them can be set together,
            // and how they combine is left to the server.
            if (isFavorite != null) request.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite), true); // query parameter
            if (isMovie != null) request.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie), true); // query parameter
            if (isSeries != null) request.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries), true); // query parameter
            if (isFolder != null) request.AddQueryParameter("IsFolder", ApiClient.ParameterToString(isFolder), true); // query parameter
            if (isNews != null) request.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews), true); // query parameter
            if (isKids != null) request.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids), true); // query parameter
            if (isSports != null) request.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports), true); // query parameter
            if (isNew != null) request.AddQueryParameter("IsNew", ApiClient.ParameterToString(isNew), true); // query parameter
            if (isPremiere != null) request.AddQueryParameter("IsPremiere", ApiClient.ParameterToString(isPremiere), true); // query parameter
            if (isNewOrPremiere != null) request.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere), true); // query parameter
            if (isRepeat != null) request.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat), true); // query parameter
            if (projectToMedia != null) request.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia), true); // query parameter
            if (mediaTypes != null) request.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes), true); // query parameter
            if (imageTypes != null) request.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes), true); // query parameter
            // SortBy and SortOrder are set independently. Sending one without the other is allowed
            // here, and the outcome is decided by the server.
            if (sortBy != null) request.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy), true); // query parameter
            if (isPlayed != null) request.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed), true); // query parameter
            // Genres, OfficialRatings, Tags and ExcludeTags are each a single string. Tags and
            // ExcludeTags can both be set at once, and any overlap between them is passed through
            // untouched.
            if (genres != null) request.AddQueryParameter("Genres", ApiClient.ParameterToString(genres), true); // query parameter
            if (officialRatings != null) request.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings), true); // query parameter
            if (tags != null) request.AddQueryParameter("Tags", ApiClient.ParameterToString(tags), true); // query parameter
            if (excludeTags != null) request.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags), true); // query parameter
            if (years != null) request.AddQueryParameter("Years", ApiClient.ParameterToString(years), true); // query parameter
            // The Enable… options and ImageTypeLimit shape how much data each returned item
            // carries, not which items match. Leaving them null keeps the server's defaults.
            if (enableImages != null) request.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages), true); // query parameter
            if (enableUserData != null) request.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData), true); // query parameter
            if (imageTypeLimit != null) request.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit), true); // query parameter
            if (enableImageTypes != null) request.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes), true); // query parameter
            // Person, PersonIds and PersonTypes are separate parameters. Setting more than one
            // sends them all together, and how they combine is decided by the server, not here.
            if (person != null) request.AddQueryParameter("Person", ApiClient.ParameterToString(person), true); // query parameter
            if (personIds != null) request.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds), true); // query parameter
            if (personTypes != null) request.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes), true); // query parameter
            if (studios != null) request.AddQueryParameter("Studios", ApiClient.ParameterToString(studios), true); // query parameter
            if (studioIds != null) request.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds), true); // query parameter
            if (artists != null) request.AddQueryParameter("Artists", ApiClient.ParameterToString(artists), true); // query parameter
            if (artistIds != null) request.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds), true); // query parameter
            if (albums != null) request.AddQueryParameter("Albums", ApiClient.ParameterToString(albums), true); // query parameter
            if (ids != null) request.AddQueryParameter("Ids", ApiClient.ParameterToString(ids), true); // query parameter
            if (videoTypes != null) request.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes), true); // query parameter
            if (containers != null) request.AddQueryParameter("Containers", ApiClient.ParameterToString(containers), true); // query parameter
            if (audioCodecs != null) request.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs), true); // query parameter
            if (audioLayouts != null) request.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts), true); // query parameter
            if (videoCodecs != null) request.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs), true); // query parameter
            // The extendedVideoTypes argument is a filter of its own that happens to share its
            // name with the resource path. It is added like any other string and does not change
            // the path.
            if (extendedVideoTypes != null) request.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes), true); // query parameter
            if (subtitleCodecs != null) request.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs), true); // query parameter
            // Path may contain slashes or backslashes. Encoding keeps them inside the parameter
            // value, so they cannot change the request path.
            if (path != null) request.AddQueryParameter("Path", ApiClient.ParameterToString(path), true); // query parameter
            // userId is just another query parameter here. If it is null, this method sends
            // nothing about a user.
            if (userId != null) request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId), true); // query parameter
            if (minOfficialRating != null) request.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating), true); // query parameter
            if (isLocked != null) request.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked), true); // query parameter
            if (isPlaceHolder != null) request.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder), true); // query parameter
            if (hasOfficialRating != null) request.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating), true); // query parameter
            if (groupItemsIntoCollections != null) request.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections), true); // query parameter
            if (is3D != null) request.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D), true); // query parameter
            if (seriesStatus != null) request.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus), true); // query parameter
            // The three …StartsWithOrGreater options, NameStartsWith and NameLessThan are
            // independent strings. Nothing here checks that a lower bound sorts before an upper
            // one, so an empty range is sent as asked.
            if (nameStartsWithOrGreater != null) request.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater), true); // query parameter
            if (artistStartsWithOrGreater != null) request.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater), true); // query parameter
            if (albumArtistStartsWithOrGreater != null) request.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater), true); // query parameter
            if (nameStartsWith != null) request.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith), true); // query parameter
            // Every query parameter must be added before the request is executed below, because
            // the request is not touched after that call.
            if (nameLessThan != null) request.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan), true); // query parameter

            // ExecuteAsync<T> sends the request and deserializes the body into
            // QueryResultUserLibraryTagItem. The caller gets the whole RestResponse, so the status
            // code, the error details and Data must be checked there; Data can be null when the
            // call fails or the body cannot be read. ConfigureAwait(false) keeps the continuation
            // from resuming on the caller's synchronization context, which avoids deadlocks when a
            // UI or legacy caller blocks on the returned task.
            return await ApiClient.RestClient.ExecuteAsync<QueryResultUserLibraryTagItem>(request).ConfigureAwait(continueOnCapturedContext: false);

        }

    }
}

using System;
using System.Threading.Tasks;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    public partial class TagServiceApi : IApiAccessor
    {
        /// <summary>
        /// Gets Item Types
        /// </summary>
        /// <param name="artistType"> (optional)</param>
        /// <param name="maxOfficialRating"> (optional)</param>
        /// <param name="hasThemeSong"> (optional)</param>
        /// <param name="hasThemeVideo"> (optional)</param>
        /// <param name="hasSubtitles"> (optional)</param>
        /// <param name="hasSpecialFeature"> (optional)</param>
        /// <param name="hasTrailer"> (optional)</param>
        /// <param name="adjacentTo"> (optional)</param>
        /// <param name="minIndexNumber"> (optional)</param>
        /// <param name="minStartDate"> (optional)</param>
        /// <param name="maxStartDate"> (optional)</param>
        /// <param name="minEndDate"> (optional)</param>
        /// <param name="maxEndDate"> (optional)</param>
        /// <param name="minPlayers"> The minimum number of players. (optional)</param>
        /// <param name="maxPlayers"> The maximum number of players. (optional)</param>
        /// <param name="parentIndexNumber"> (optional)</param>
        /// <param name="hasParentalRating"> An optional filter on the presence or absence of an official rating. (optional)</param>
        /// <param name="isHD"> (optional)</param>
        /// <param name="isUnaired"> (optional)</param>
        /// <param name="minCommunityRating"> (optional)</param>
        /// <param name="minCriticRating"> (optional)</param>
        /// <param name="airedDuringSeason"> (optional)</param>
        /// <param name="minPremiereDate"> (optional)</param>
        /// <param name="minDateLastSaved"> (optional)</param>
        /// <param name="minDateLastSavedForUser"> (optional)</param>
        /// <param name="maxPremiereDate"> (optional)</param>
        /// <param name="hasOverview"> (optional)</param>
        /// <param name="hasImdbId"> (optional)</param>
        /// <param name="hasTmdbId"> (optional)</param>
        /// <param name="hasTvdbId"> (optional)</param>
        /// <param name="excludeItemIds"> (optional)</param>
        /// <param name="startIndex"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="recursive"> (optional)</param>
        /// <param name="searchTerm"> (optional)</param>
        /// <param name="sortOrder"> (optional)</param>
        /// <param name="parentId"> Specify this to localize the search to a specific item or folder. Omit to use the root. (optional)</param>
        /// <param name="fields"> (optional)</param>
        /// <param name="excludeItemTypes"> (optional)</param>
        /// <param name="includeItemTypes"> (optional)</param>
        /// <param name="anyProviderIdEquals"> (optional)</param>
        /// <param name="filters"> Optional. Specify additional filters to apply. This allows multiple filter values, ex: isHD,isFavorite. (optional)</param>
        /// <param name="isFavorite"> Optional filter by items that are marked as favorite, or not. (optional)</param>
        /// <param name="isMovie"> Optional filter for live tv movies. (optional)</param>
        /// <param name="isSeries"> (optional)</param>
        /// <param name="isFolder"> (optional)</param>
        /// <param name="isNews"> Optional filter for live tv news. (optional)</param>
        /// <param name="isKids"> Optional filter for live tv kids. (optional)</param>
        /// <param name="isSports"> Optional filter for live tv sports. (optional)</param>
        /// <param name="isNew"> Optional filter for live tv episodes that are new. (optional)</param>
        /// <param name="isPremiere"> Optional filter for live tv episodes that are premieres. (optional)</param>
        /// <param name="isNewOrPremiere"> Optional filter for live tv programs that are new or premieres. (optional)</param>
        /// <param name="isRepeat"> Optional filter for live tv programs that are repeating. (optional)</param>
        /// <param name="projectToMedia"> (optional)</param>
        /// <param name="mediaTypes"> (optional)</param>
        /// <param name="imageTypes"> (optional)</param>
        /// <param name="sortBy"> (optional)</param>
        /// <param name="isPlayed"> (optional)</param>
        /// <param name="genres"> (optional)</param>
        /// <param name="officialRatings"> (optional)</param>
        /// <param name="tags"> (optional)</param>
        /// <param name="excludeTags"> (optional)</param>
        /// <param name="years"> (optional)</param>
        /// <param name="enableImages"> (optional)</param>
        /// <param name="enableUserData"> (optional)</param>
        /// <param name="imageTypeLimit"> (optional)</param>
        /// <param name="enableImageTypes"> (optional)</param>
        /// <param name="person"> (optional)</param>
        /// <param name="personIds"> (optional)</param>
        /// <param name="personTypes"> (optional)</param>
        /// <param name="studios"> Optional. If specified, results will be filtered based on studio. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="studioIds"> (optional)</param>
        /// <param name="artists"> (optional)</param>
        /// <param name="artistIds"> (optional)</param>
        /// <param name="albums"> (optional)</param>
        /// <param name="ids"> (optional)</param>
        /// <param name="videoTypes"> (optional)</param>
        /// <param name="containers"> Optional. Filter by container. (optional)</param>
        /// <param name="audioCodecs"> Optional. Filter by container. (optional)</param>
        /// <param name="audioLayouts"> (optional)</param>
        /// <param name="videoCodecs"> Optional. Filter by container. (optional)</param>
        /// <param name="extendedVideoTypes"> (optional)</param>
        /// <param name="subtitleCodecs"> Optional. Filter by container. (optional)</param>
        /// <param name="path"> (optional)</param>
        /// <param name="userId"> (optional)</param>
        /// <param name="minOfficialRating"> (optional)</param>
        /// <param name="isLocked"> (optional)</param>
        /// <param name="isPlaceHolder"> (optional)</param>
        /// <param name="hasOfficialRating"> (optional)</param>
        /// <param name="groupItemsIntoCollections"> (optional)</param>
        /// <param name="is3D"> (optional)</param>
        /// <param name="seriesStatus"> (optional)</param>
        /// <param name="nameStartsWithOrGreater"> (optional)</param>
        /// <param name="artistStartsWithOrGreater"> (optional)</param>
        /// <param name="albumArtistStartsWithOrGreater"> (optional)</param>
        /// <param name="nameStartsWith"> (optional)</param>
        /// <param name="nameLessThan"> (optional)</param>
        /// <returns>Task of RestResponse</returns>
        public async Task<RestResponse<QueryResultUserLibraryTagItem>> GetItemtypes(string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            var localVarPath = "/ItemTypes";

            // The request is built against the relative path "/ItemTypes", so the final address
            // depends on the base URL of the RestClient held by ApiClient. The HTTP method is left
            // to the RestRequest default, and each filter is added as a query value, never in a
            // body.
            var localVarRequest = new RestRequest(localVarPath);
            // Every string filter is tested only for null, so an empty string still reaches the
            // server as a query value with no content. A caller who means "no filter" must pass
            // null, not "".
            if (artistType != null) localVarRequest.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // query parameter
            if (maxOfficialRating != null) localVarRequest.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // query parameter
            // Nullable bools are sent only when they hold true or false, and the server receives
            // whatever text ApiClient.ParameterToString produces for that bool. A three-way filter
            // is therefore possible: null means either, true means only items with the trait,
            // false means only items without it.
            if (hasThemeSong != null) localVarRequest.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // query parameter
            if (hasThemeVideo != null) localVarRequest.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // query parameter
            if (hasSubtitles != null) localVarRequest.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // query parameter
            if (hasSpecialFeature != null) localVarRequest.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
            if (hasTrailer != null) localVarRequest.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // query parameter
            if (adjacentTo != null) localVarRequest.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // query parameter
            // Nullable integers go through the same null check, so zero is a real filter value and
            // is sent. For example, minIndexNumber set to 0 adds MinIndexNumber to the query,
            // while null leaves it out.
            if (minIndexNumber != null) localVarRequest.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // query parameter
            // Date bounds are taken as strings and passed on unchanged apart from
            // ParameterToString, so their format is whatever the caller supplies. This method does
            // not check that a minimum falls before its matching maximum.
            if (minStartDate != null) localVarRequest.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate)); // query parameter
            if (maxStartDate != null) localVarRequest.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate)); // query parameter
            if (minEndDate != null) localVarRequest.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate)); // query parameter
            if (maxEndDate != null) localVarRequest.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate)); // query parameter
            // minPlayers and maxPlayers are sent independently, so either can be used alone as a
            // one-sided bound. If both are given, nothing here checks that the minimum does not
            // exceed the maximum.
            if (minPlayers != null) localVarRequest.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers)); // query parameter
            if (maxPlayers != null) localVarRequest.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers)); // query parameter
            if (parentIndexNumber != null) localVarRequest.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber)); // query parameter
            if (hasParentalRating != null) localVarRequest.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating)); // query parameter
            if (isHD != null) localVarRequest.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD)); // query parameter
            if (isUnaired != null) localVarRequest.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired)); // query parameter
            // Rating bounds are doubles, so the text sent depends on how ParameterToString formats
            // a double.
            if (minCommunityRating != null) localVarRequest.AddQueryParameter("MinCommunityRating", ApiClient.ParameterToString(minCommunityRating)); // query parameter
            if (minCriticRating != null) localVarRequest.AddQueryParameter("MinCriticRating", ApiClient.ParameterToString(minCriticRating)); // query parameter
            if (airedDuringSeason != null) localVarRequest.AddQueryParameter("AiredDuringSeason", ApiClient.ParameterToString(airedDuringSeason)); // query parameter
            if (minPremiereDate != null) localVarRequest.AddQueryParameter("MinPremiereDate", ApiClient.ParameterToString(minPremiereDate)); // query parameter
            if (minDateLastSaved != null) localVarRequest.AddQueryParameter("MinDateLastSaved", ApiClient.ParameterToString(minDateLastSaved)); // query parameter
            if (minDateLastSavedForUser != null) localVarRequest.AddQueryParameter("MinDateLastSavedForUser", ApiClient.ParameterToString(minDateLastSavedForUser)); // query parameter
            if (maxPremiereDate != null) localVarRequest.AddQueryParameter("MaxPremiereDate", ApiClient.ParameterToString(maxPremiereDate)); // query parameter
            if (hasOverview != null) localVarRequest.AddQueryParameter("HasOverview", ApiClient.ParameterToString(hasOverview)); // query parameter
            if (hasImdbId != null) localVarRequest.AddQueryParameter("HasImdbId", ApiClient.ParameterToString(hasImdbId)); // query parameter
            if (hasTmdbId != null) localVarRequest.AddQueryParameter("HasTmdbId", ApiClient.ParameterToString(hasTmdbId)); // query parameter
            if (hasTvdbId != null) localVarRequest.AddQueryParameter("HasTvdbId", ApiClient.ParameterToString(hasTvdbId)); // query parameter
            // List filters such as this one are single strings, so any joining of several values,
            // for example by commas as the studios description shows, must be done by the caller
            // before the call.
            if (excludeItemIds != null) localVarRequest.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds)); // query parameter
            // startIndex and limit together page the result. For example, startIndex 20 with limit
            // 10 asks for the third page of ten items. Each is sent only when given, so either can
            // be used on its own.
            if (startIndex != null) localVarRequest.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // query parameter
            if (limit != null) localVarRequest.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
            if (recursive != null) localVarRequest.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // query parameter
            if (searchTerm != null) localVarRequest.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // query parameter
            if (sortOrder != null) localVarRequest.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder)); // query parameter
            // Leaving parentId null omits ParentId from the query, which per its description
            // searches from the root instead of a given item or folder.
            if (parentId != null) localVarRequest.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId)); // query parameter
            if (fields != null) localVarRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields)); // query parameter
            if (excludeItemTypes != null) localVarRequest.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes)); // query parameter
            if (includeItemTypes != null) localVarRequest.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes)); // query parameter
            if (anyProviderIdEquals != null) localVarRequest.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals)); // query parameter
            // Filters carries several filter names in one value, for example "isHD,isFavorite". It
            // is sent alongside any separate flags such as IsHD and IsFavorite, and this method
            // does not reconcile the two if they disagree.
            if (filters != null) localVarRequest.AddQueryParameter("Filters", ApiClient.ParameterToString(filters)); // query parameter
            if (isFavorite != null) localVarRequest.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite)); // query parameter
            if (isMovie != null) localVarRequest.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie)); // query parameter
            if (isSeries != null) localVarRequest.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries)); // query parameter
            if (isFolder != null) localVarRequest.AddQueryParameter("IsFolder", ApiClient.ParameterToString(isFolder)); // query parameter
            if (isNews != null) localVarRequest.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews)); // query parameter
            if (isKids != null) localVarRequest.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids)); // query parameter
            if (isSports != null) localVarRequest.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports)); // query parameter
            if (isNew != null) localVarRequest.AddQueryParameter("IsNew", ApiClient.ParameterToString(isNew)); // query parameter
            if (isPremiere != null) localVarRequest.AddQueryParameter("IsPremiere", ApiClient.ParameterToString(isPremiere)); // query parameter
            // IsNewOrPremiere is sent independently of IsNew and IsPremiere, so all three can
            // appear in one query together.
            if (isNewOrPremiere != null) localVarRequest.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere)); // query parameter
            if (isRepeat != null) localVarRequest.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat)); // query parameter
            if (projectToMedia != null) localVarRequest.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia)); // query parameter
            if (mediaTypes != null) localVarRequest.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes)); // query parameter
            if (imageTypes != null) localVarRequest.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes)); // query parameter
            if (sortBy != null) localVarRequest.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy)); // query parameter
            if (isPlayed != null) localVarRequest.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed)); // query parameter
            if (genres != null) localVarRequest.AddQueryParameter("Genres", ApiClient.ParameterToString(genres)); // query parameter
            if (officialRatings != null) localVarRequest.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings)); // query parameter
            if (tags != null) localVarRequest.AddQueryParameter("Tags", ApiClient.ParameterToString(tags)); // query parameter
            if (excludeTags != null) localVarRequest.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags)); // query parameter
            if (years != null) localVarRequest.AddQueryParameter("Years", ApiClient.ParameterToString(years)); // query parameter
            if (enableImages != null) localVarRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages)); // query parameter
            if (enableUserData != null) localVarRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData)); // query parameter
            // imageTypeLimit is sent whether or not enableImages is set, since each value is
            // checked only against null.
            if (imageTypeLimit != null) localVarRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit)); // query parameter
            if (enableImageTypes != null) localVarRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes)); // query parameter
            if (person != null) localVarRequest.AddQueryParameter("Person", ApiClient.ParameterToString(person)); // query parameter
            if (personIds != null) localVarRequest.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds)); // query parameter
            if (personTypes != null) localVarRequest.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes)); // query parameter
            if (studios != null) localVarRequest.AddQueryParameter("Studios", ApiClient.ParameterToString(studios)); // query parameter
            if (studioIds != null) localVarRequest.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds)); // query parameter
            if (artists != null) localVarRequest.AddQueryParameter("Artists", ApiClient.ParameterToString(artists)); // query parameter
            if (artistIds != null) localVarRequest.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds)); // query parameter
            if (albums != null) localVarRequest.AddQueryParameter("Albums", ApiClient.ParameterToString(albums)); // query parameter
            if (ids != null) localVarRequest.AddQueryParameter("Ids", ApiClient.ParameterToString(ids)); // query parameter
            if (videoTypes != null) localVarRequest.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes)); // query parameter
            if (containers != null) localVarRequest.AddQueryParameter("Containers", ApiClient.ParameterToString(containers)); // query parameter
            if (audioCodecs != null) localVarRequest.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs)); // query parameter
            if (audioLayouts != null) localVarRequest.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts)); // query parameter
            if (videoCodecs != null) localVarRequest.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs)); // query parameter
            if (extendedVideoTypes != null) localVarRequest.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes)); // query parameter
            if (subtitleCodecs != null) localVarRequest.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs)); // query parameter
            if (path != null) localVarRequest.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // query parameter
            // UserId is optional here like every other value, so a call without it sends no user
            // identifier in the query.
            if (userId != null) localVarRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter
            if (minOfficialRating != null) localVarRequest.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating)); // query parameter
            if (isLocked != null) localVarRequest.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked)); // query parameter
            if (isPlaceHolder != null) localVarRequest.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder)); // query parameter
            if (hasOfficialRating != null) localVarRequest.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating)); // query parameter
            if (groupItemsIntoCollections != null) localVarRequest.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
            if (is3D != null) localVarRequest.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D)); // query parameter
            if (seriesStatus != null) localVarRequest.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus)); // query parameter
            // The range-style name filters are each sent independently, so NameStartsWithOrGreater
            // and NameLessThan given together bound the names from both sides. No check is made
            // that the lower bound sorts before the upper one.
            if (nameStartsWithOrGreater != null) localVarRequest.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
            if (artistStartsWithOrGreater != null) localVarRequest.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
            if (albumArtistStartsWithOrGreater != null) localVarRequest.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
            if (nameStartsWith != null) localVarRequest.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith)); // query parameter
            if (nameLessThan != null) localVarRequest.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan)); // query parameter

            // The cast narrows the result of ExecuteAsync to the concrete RestResponse type this
            // method promises. ConfigureAwait(false) means the code after the await need not
            // resume on the caller's synchronization context, which keeps callers that block on
            // the task from waiting on a context this call would need.
            return (RestResponse<QueryResultUserLibraryTagItem>) await ApiClient.RestClient.ExecuteAsync<QueryResultUserLibraryTagItem>(localVarRequest).ConfigureAwait(false);

        }
    }
}

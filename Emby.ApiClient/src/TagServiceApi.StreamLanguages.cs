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
    public partial class TagServiceApi : IApiAccessor
    {
        #region Asynchronous Operations

        /// <summary>
        /// Gets the stream languages of the library items that match the query.
        /// </summary>
        /// <param name="artistType"> (optional, default to null)</param>
        /// <param name="maxOfficialRating"> (optional, default to null)</param>
        /// <param name="hasThemeSong"> (optional, default to new Nullable<bool>())</param>
        /// <param name="hasThemeVideo"> (optional, default to new Nullable<bool>())</param>
        /// <param name="hasSubtitles"> (optional, default to new Nullable<bool>())</param>
        /// <param name="hasSpecialFeature"> (optional, default to new Nullable<bool>())</param>
        /// <param name="hasTrailer"> (optional, default to new Nullable<bool>())</param>
        /// <param name="adjacentTo"> (optional, default to null)</param>
        /// <param name="minIndexNumber"> (optional, default to new Nullable<int>())</param>
        /// <param name="minStartDate"> (optional, default to null)</param>
        /// <param name="maxStartDate"> (optional, default to null)</param>
        /// <param name="minEndDate"> (optional, default to null)</param>
        /// <param name="maxEndDate"> (optional, default to null)</param>
        /// <param name="minPlayers"> (optional, default to new Nullable<int>())</param>
        /// <param name="maxPlayers"> (optional, default to new Nullable<int>())</param>
        /// <param name="parentIndexNumber"> (optional, default to new Nullable<int>())</param>
        /// <param name="hasParentalRating"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isHD"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isUnaired"> (optional, default to new Nullable<bool>())</param>
        /// <param name="minCommunityRating"> (optional, default to new Nullable<double>())</param>
        /// <param name="minCriticRating"> (optional, default to new Nullable<double>())</param>
        /// <param name="airedDuringSeason"> (optional, default to new Nullable<int>())</param>
        /// <param name="minPremiereDate"> (optional, default to null)</param>
        /// <param name="minDateLastSaved"> (optional, default to null)</param>
        /// <param name="minDateLastSavedForUser"> (optional, default to null)</param>
        /// <param name="maxPremiereDate"> (optional, default to null)</param>
        /// <param name="hasOverview"> (optional, default to new Nullable<bool>())</param>
        /// <param name="hasImdbId"> (optional, default to new Nullable<bool>())</param>
        /// <param name="hasTmdbId"> (optional, default to new Nullable<bool>())</param>
        /// <param name="hasTvdbId"> (optional, default to new Nullable<bool>())</param>
        /// <param name="excludeItemIds"> (optional, default to null)</param>
        /// <param name="startIndex"> (optional, default to new Nullable<int>())</param>
        /// <param name="limit"> (optional, default to new Nullable<int>())</param>
        /// <param name="recursive"> (optional, default to new Nullable<bool>())</param>
        /// <param name="searchTerm"> (optional, default to null)</param>
        /// <param name="sortOrder"> (optional, default to null)</param>
        /// <param name="parentId"> (optional, default to null)</param>
        /// <param name="fields"> (optional, default to null)</param>
        /// <param name="excludeItemTypes"> (optional, default to null)</param>
        /// <param name="includeItemTypes"> (optional, default to null)</param>
        /// <param name="anyProviderIdEquals"> (optional, default to null)</param>
        /// <param name="filters"> (optional, default to null)</param>
        /// <param name="isFavorite"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isMovie"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isSeries"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isFolder"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isNews"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isKids"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isSports"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isNew"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isPremiere"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isNewOrPremiere"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isRepeat"> (optional, default to new Nullable<bool>())</param>
        /// <param name="projectToMedia"> (optional, default to new Nullable<bool>())</param>
        /// <param name="mediaTypes"> (optional, default to null)</param>
        /// <param name="imageTypes"> (optional, default to null)</param>
        /// <param name="sortBy"> (optional, default to null)</param>
        /// <param name="isPlayed"> (optional, default to new Nullable<bool>())</param>
        /// <param name="genres"> (optional, default to null)</param>
        /// <param name="officialRatings"> (optional, default to null)</param>
        /// <param name="tags"> (optional, default to null)</param>
        /// <param name="excludeTags"> (optional, default to null)</param>
        /// <param name="years"> (optional, default to null)</param>
        /// <param name="enableImages"> (optional, default to new Nullable<bool>())</param>
        /// <param name="enableUserData"> (optional, default to new Nullable<bool>())</param>
        /// <param name="imageTypeLimit"> (optional, default to new Nullable<int>())</param>
        /// <param name="enableImageTypes"> (optional, default to null)</param>
        /// <param name="person"> (optional, default to null)</param>
        /// <param name="personIds"> (optional, default to null)</param>
        /// <param name="personTypes"> (optional, default to null)</param>
        /// <param name="studios"> (optional, default to null)</param>
        /// <param name="studioIds"> (optional, default to null)</param>
        /// <param name="artists"> (optional, default to null)</param>
        /// <param name="artistIds"> (optional, default to null)</param>
        /// <param name="albums"> (optional, default to null)</param>
        /// <param name="ids"> (optional, default to null)</param>
        /// <param name="videoTypes"> (optional, default to null)</param>
        /// <param name="containers"> (optional, default to null)</param>
        /// <param name="audioCodecs"> (optional, default to null)</param>
        /// <param name="audioLayouts"> (optional, default to null)</param>
        /// <param name="videoCodecs"> (optional, default to null)</param>
        /// <param name="extendedVideoTypes"> (optional, default to null)</param>
        /// <param name="subtitleCodecs"> (optional, default to null)</param>
        /// <param name="path"> (optional, default to null)</param>
        /// <param name="userId"> (optional, default to null)</param>
        /// <param name="minOfficialRating"> (optional, default to null)</param>
        /// <param name="isLocked"> (optional, default to new Nullable<bool>())</param>
        /// <param name="isPlaceHolder"> (optional, default to new Nullable<bool>())</param>
        /// <param name="hasOfficialRating"> (optional, default to new Nullable<bool>())</param>
        /// <param name="groupItemsIntoCollections"> (optional, default to new Nullable<bool>())</param>
        /// <param name="is3D"> (optional, default to new Nullable<bool>())</param>
        /// <param name="seriesStatus"> (optional, default to null)</param>
        /// <param name="nameStartsWithOrGreater"> (optional, default to null)</param>
        /// <param name="artistStartsWithOrGreater"> (optional, default to null)</param>
        /// <param name="albumArtistStartsWithOrGreater"> (optional, default to null)</param>
        /// <param name="nameStartsWith"> (optional, default to null)</param>
        /// <param name="nameLessThan"> (optional, default to null)</param>
        /// <param name="streamType">The kind of stream whose languages are listed (optional, default to null)</param>
        /// <returns>Task of RestResponse&lt;QueryResultUserLibraryTagItem&gt;</returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultUserLibraryTagItem>> GetStreamlanguages (string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan, MediaStreamType? streamType)
        {
            // A new request is built on every call, so query parameters from one call never carry
            // over to the next. The path is relative and is resolved against the base address of
            // the shared RestClient used below.
            var localVarRequest = new RestRequest("/StreamLanguages", Method.Get);

            // Each parameter below follows one rule: it is added only when the argument is not
            // null. Leaving an argument null omits the key from the query string entirely, which
            // lets the server use its own default rather than receiving an explicit value. An
            // empty string is not null, so it is still sent as a key with an empty value.
            if (artistType != null) localVarRequest.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // query parameter
            if (maxOfficialRating != null) localVarRequest.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // query parameter
            // For the nullable booleans, only null is skipped. An explicit false is still sent, so
            // passing false asks for items without the property, while passing null applies no
            // filter on it.
            if (hasThemeSong != null) localVarRequest.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // query parameter
            if (hasThemeVideo != null) localVarRequest.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // query parameter
            if (hasSubtitles != null) localVarRequest.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // query parameter
            if (hasSpecialFeature != null) localVarRequest.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
            if (hasTrailer != null) localVarRequest.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // query parameter
            if (adjacentTo != null) localVarRequest.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // query parameter
            // Nullable integers follow the same rule: zero is not null, so a value of 0 is sent as
            // "0" and is not dropped.
            if (minIndexNumber != null) localVarRequest.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // query parameter
            // The date bounds are plain strings and are passed through ParameterToString as given,
            // so the caller must already supply them in the format the server expects. This method
            // does not parse or check them.
            if (minStartDate != null) localVarRequest.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate)); // query parameter
            if (maxStartDate != null) localVarRequest.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate)); // query parameter
            if (minEndDate != null) localVarRequest.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate)); // query parameter
            if (maxEndDate != null) localVarRequest.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate)); // query parameter
            // MinPlayers and MaxPlayers are sent independently. Nothing here checks that the
            // minimum is not greater than the maximum, so an inverted pair reaches the server
            // unchanged.
            if (minPlayers != null) localVarRequest.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers)); // query parameter
            if (maxPlayers != null) localVarRequest.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers)); // query parameter
            if (parentIndexNumber != null) localVarRequest.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber)); // query parameter
            if (hasParentalRating != null) localVarRequest.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating)); // query parameter
            if (isHD != null) localVarRequest.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD)); // query parameter
            if (isUnaired != null) localVarRequest.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired)); // query parameter
            // The rating thresholds are nullable doubles. They are converted to text by
            // ParameterToString, so any culture-dependent decimal formatting depends on that
            // helper and not on this method.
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
            // The list-like filters in this method, such as ExcludeItemIds, Genres and Ids, are
            // single strings. Any separator between several values must already be present in the
            // caller's string, because it is forwarded as one query value.
            if (excludeItemIds != null) localVarRequest.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds)); // query parameter
            // StartIndex and Limit together select the page of the result. For example, StartIndex
            // 40 with Limit 20 asks for the third page of 20 entries. If either is left null, it
            // is omitted and the server decides the paging.
            if (startIndex != null) localVarRequest.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // query parameter
            // No range is enforced on Limit here, so zero or negative values are sent as given.
            if (limit != null) localVarRequest.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
            if (recursive != null) localVarRequest.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // query parameter
            if (searchTerm != null) localVarRequest.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // query parameter
            if (sortOrder != null) localVarRequest.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder)); // query parameter
            // Every key is written in PascalCase while the C# argument uses camelCase. The key
            // strings, not the argument names, are what the server matches, so renaming an
            // argument is harmless but editing a key string changes the request.
            if (parentId != null) localVarRequest.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId)); // query parameter
            if (fields != null) localVarRequest.AddQueryParameter("Fields", ApiClient.ParameterToString(fields)); // query parameter
            if (excludeItemTypes != null) localVarRequest.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes)); // query parameter
            if (includeItemTypes != null) localVarRequest.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes)); // query parameter
            // AnyProviderIdEquals is a single string value, forwarded like the others without
            // splitting or validation.
            if (anyProviderIdEquals != null) localVarRequest.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals)); // query parameter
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
            // IsNewOrPremiere is sent separately from IsNew and IsPremiere. Setting it together
            // with either of them sends all the keys, and how they combine is left to the server.
            if (isNewOrPremiere != null) localVarRequest.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere)); // query parameter
            if (isRepeat != null) localVarRequest.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat)); // query parameter
            if (projectToMedia != null) localVarRequest.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia)); // query parameter
            if (mediaTypes != null) localVarRequest.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes)); // query parameter
            if (imageTypes != null) localVarRequest.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes)); // query parameter
            // SortBy and SortOrder, which is added earlier in this method, are independent keys.
            // Either can be sent without the other.
            if (sortBy != null) localVarRequest.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy)); // query parameter
            if (isPlayed != null) localVarRequest.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed)); // query parameter
            if (genres != null) localVarRequest.AddQueryParameter("Genres", ApiClient.ParameterToString(genres)); // query parameter
            if (officialRatings != null) localVarRequest.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings)); // query parameter
            if (tags != null) localVarRequest.AddQueryParameter("Tags", ApiClient.ParameterToString(tags)); // query parameter
            if (excludeTags != null) localVarRequest.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags)); // query parameter
            if (years != null) localVarRequest.AddQueryParameter("Years", ApiClient.ParameterToString(years)); // query parameter
            if (enableImages != null) localVarRequest.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages)); // query parameter
            if (enableUserData != null) localVarRequest.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData)); // query parameter
            // ImageTypeLimit is an integer sent only when it is not null. It is independent of
            // EnableImages and EnableImageTypes, which are added as separate keys.
            if (imageTypeLimit != null) localVarRequest.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit)); // query parameter
            if (enableImageTypes != null) localVarRequest.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes)); // query parameter
            // Person and PersonIds are separate keys. Supplying both sends both, and this method
            // does not decide which one takes effect.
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
            // Path is a free-form string, and it is added through AddQueryParameter like every
            // other key. Any characters it contains are handled by that call, not by this method.
            if (path != null) localVarRequest.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // query parameter
            // UserId is optional here like every other filter. When it is null, no user is named
            // in the query.
            if (userId != null) localVarRequest.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter
            if (minOfficialRating != null) localVarRequest.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating)); // query parameter
            if (isLocked != null) localVarRequest.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked)); // query parameter
            if (isPlaceHolder != null) localVarRequest.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder)); // query parameter
            if (hasOfficialRating != null) localVarRequest.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating)); // query parameter
            if (groupItemsIntoCollections != null) localVarRequest.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
            if (is3D != null) localVarRequest.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D)); // query parameter
            if (seriesStatus != null) localVarRequest.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus)); // query parameter
            // The "StartsWithOrGreater" keys and NameLessThan are each sent as given. Combining a
            // lower bound with NameLessThan forms a name range only if the caller chooses bounds
            // that are in order; nothing here compares them.
            if (nameStartsWithOrGreater != null) localVarRequest.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
            if (artistStartsWithOrGreater != null) localVarRequest.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
            if (albumArtistStartsWithOrGreater != null) localVarRequest.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
            if (nameStartsWith != null) localVarRequest.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith)); // query parameter
            // Parameters are appended in the order of these lines, so the order in the query string
            // follows the source order, while each key still appears at most once per call.
            if (nameLessThan != null) localVarRequest.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan)); // query parameter
            // Without it the server lists the languages of streams of unknown kind only.
            if (streamType != null) localVarRequest.AddQueryParameter("StreamType", ApiClient.ParameterToString(streamType)); // query parameter

            // make the HTTP request
            return await ApiClient.RestClient.ExecuteAsync<QueryResultUserLibraryTagItem>(localVarRequest).ConfigureAwait(false);
        }

        #endregion

    }
}

/*
 * Sends a GET request to the /Items/Prefixes route and returns the server's reply deserialized as
 * a list of NameValuePair entries. One async method does all the work. Each optional filter
 * argument that is not null becomes one query parameter, with its value formatted by
 * ApiClient.ParameterToString. The finished RestRequest then runs through the RestClient held by
 * the class's ApiClient member. No state is kept between calls, because every call builds its own
 * request object. The response comes back without any check of its status, so detecting success or
 * failure is up to the caller.
 */
using System;
using System.Collections.Generic;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;
using RestSharp;
using System.Threading.Tasks;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class TagServiceApi : IApiAccessor
    {
        /// <summary>
        /// Takes every filter as an optional argument and turns the non-null ones into query
        /// parameters on a new request. It then awaits the request and hands back the raw
        /// RestResponse. Callers usually pass long runs of nulls by position, and many neighbouring
        /// arguments share a type (string or bool?). Reordering, inserting or removing an argument
        /// in this signature can therefore still compile while silently shifting values onto the
        /// wrong query keys. Named arguments at call sites avoid this. Example: a call with only
        /// limit = 50 and recursive = true yields a request carrying just Limit and Recursive.
        /// </summary>
        public async Task<RestResponse<List<NameValuePair>>> GetItemsPrefixes(string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            //create path and map variables
            var localVarRequestOptions = new RestRequest("/Items/Prefixes", Method.Get);

            // Every filter line follows the same rule. A null argument is skipped entirely, so the
            // request carries no key for it. Any non-null value, including an empty string, is
            // added under the fixed key written in that line. The key string, not the C# argument
            // name, is what goes on the wire. Renaming an argument changes nothing in the request,
            // but editing a key does.
            if (artistType != null) localVarRequestOptions.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // query parameter
            if (maxOfficialRating != null) localVarRequestOptions.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // query parameter
            // For nullable flags, false and null are different. hasThemeSong = false adds a
            // HasThemeSong parameter holding whatever ParameterToString produces for false, while
            // null adds nothing. A caller who wants no filtering on a flag must pass null, not
            // false.
            if (hasThemeSong != null) localVarRequestOptions.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // query parameter
            if (hasThemeVideo != null) localVarRequestOptions.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // query parameter
            if (hasSubtitles != null) localVarRequestOptions.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // query parameter
            if (hasSpecialFeature != null) localVarRequestOptions.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
            if (hasTrailer != null) localVarRequestOptions.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // query parameter
            if (adjacentTo != null) localVarRequestOptions.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // query parameter
            // Integer filters follow the same null rule. Zero is a real value and is sent; only
            // null is dropped. No range check is done here, so a negative number such as -1 is
            // sent unchanged.
            if (minIndexNumber != null) localVarRequestOptions.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // query parameter
            // Date bounds are taken as plain strings and passed on without parsing or validation.
            // The caller must supply a format the server accepts, and this method never detects a
            // malformed date.
            if (minStartDate != null) localVarRequestOptions.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate)); // query parameter
            if (maxStartDate != null) localVarRequestOptions.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate)); // query parameter
            if (minEndDate != null) localVarRequestOptions.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate)); // query parameter
            if (maxEndDate != null) localVarRequestOptions.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate)); // query parameter
            if (minPlayers != null) localVarRequestOptions.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers)); // query parameter
            if (maxPlayers != null) localVarRequestOptions.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers)); // query parameter
            if (parentIndexNumber != null) localVarRequestOptions.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber)); // query parameter
            if (hasParentalRating != null) localVarRequestOptions.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating)); // query parameter
            if (isHD != null) localVarRequestOptions.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD)); // query parameter
            if (isUnaired != null) localVarRequestOptions.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired)); // query parameter
            // Rating thresholds are doubles whose text form comes entirely from ParameterToString.
            // Nothing here rounds them or limits them to a range, so a value such as 7.5 is sent
            // as that helper renders it.
            if (minCommunityRating != null) localVarRequestOptions.AddQueryParameter("MinCommunityRating", ApiClient.ParameterToString(minCommunityRating)); // query parameter
            if (minCriticRating != null) localVarRequestOptions.AddQueryParameter("MinCriticRating", ApiClient.ParameterToString(minCriticRating)); // query parameter
            if (airedDuringSeason != null) localVarRequestOptions.AddQueryParameter("AiredDuringSeason", ApiClient.ParameterToString(airedDuringSeason)); // query parameter
            if (minPremiereDate != null) localVarRequestOptions.AddQueryParameter("MinPremiereDate", ApiClient.ParameterToString(minPremiereDate)); // query parameter
            if (minDateLastSaved != null) localVarRequestOptions.AddQueryParameter("MinDateLastSaved", ApiClient.ParameterToString(minDateLastSaved)); // query parameter
            if (minDateLastSavedForUser != null) localVarRequestOptions.AddQueryParameter("MinDateLastSavedForUser", ApiClient.ParameterToString(minDateLastSavedForUser)); // query parameter
            if (maxPremiereDate != null) localVarRequestOptions.AddQueryParameter("MaxPremiereDate", ApiClient.ParameterToString(maxPremiereDate)); // query parameter
            if (hasOverview != null) localVarRequestOptions.AddQueryParameter("HasOverview", ApiClient.ParameterToString(hasOverview)); // query parameter
            if (hasImdbId != null) localVarRequestOptions.AddQueryParameter("HasImdbId", ApiClient.ParameterToString(hasImdbId)); // query parameter
            if (hasTmdbId != null) localVarRequestOptions.AddQueryParameter("HasTmdbId", ApiClient.ParameterToString(hasTmdbId)); // query parameter
            if (hasTvdbId != null) localVarRequestOptions.AddQueryParameter("HasTvdbId", ApiClient.ParameterToString(hasTvdbId)); // query parameter
            // List-like filters such as ExcludeItemIds arrive as single strings. This method does
            // no splitting or joining, so any separators between ids must already be in the string
            // the caller passes.
            if (excludeItemIds != null) localVarRequestOptions.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds)); // query parameter
            // StartIndex and Limit are added as two independent parameters, each omitted on its
            // own when null. For example, startIndex 20 with limit null sends only StartIndex=20
            // in ParameterToString's form. Nothing checks that the two are consistent or
            // non-negative.
            if (startIndex != null) localVarRequestOptions.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // query parameter
            if (limit != null) localVarRequestOptions.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
            if (recursive != null) localVarRequestOptions.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // query parameter
            // A free-text search term goes through the same path as every other value.
            // AddQueryParameter is called without its encode argument, which defaults to encoding
            // in RestSharp. Spaces and reserved characters therefore need no escaping by the
            // caller.
            if (searchTerm != null) localVarRequestOptions.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // query parameter
            if (sortOrder != null) localVarRequestOptions.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder)); // query parameter
            if (parentId != null) localVarRequestOptions.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId)); // query parameter
            // Fields is forwarded as one opaque string; this method neither inspects it nor uses
            // it to shape the List<NameValuePair> it deserializes.
            if (fields != null) localVarRequestOptions.AddQueryParameter("Fields", ApiClient.ParameterToString(fields)); // query parameter
            if (excludeItemTypes != null) localVarRequestOptions.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes)); // query parameter
            if (includeItemTypes != null) localVarRequestOptions.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes)); // query parameter
            if (anyProviderIdEquals != null) localVarRequestOptions.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals)); // query parameter
            // Filters, like the other string arguments, is copied through verbatim after
            // ParameterToString. Any combination syntax it carries is interpreted only by the
            // server.
            if (filters != null) localVarRequestOptions.AddQueryParameter("Filters", ApiClient.ParameterToString(filters)); // query parameter
            if (isFavorite != null) localVarRequestOptions.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite)); // query parameter
            if (isMovie != null) localVarRequestOptions.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie)); // query parameter
            if (isSeries != null) localVarRequestOptions.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries)); // query parameter
            if (isFolder != null) localVarRequestOptions.AddQueryParameter("IsFolder", ApiClient.ParameterToString(isFolder)); // query parameter
            if (isNews != null) localVarRequestOptions.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews)); // query parameter
            if (isKids != null) localVarRequestOptions.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids)); // query parameter
            if (isSports != null) localVarRequestOptions.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports)); // query parameter
            if (isNew != null) localVarRequestOptions.AddQueryParameter("IsNew", ApiClient.ParameterToString(isNew)); // query parameter
            if (isPremiere != null) localVarRequestOptions.AddQueryParameter("IsPremiere", ApiClient.ParameterToString(isPremiere)); // query parameter
            if (isNewOrPremiere != null) localVarRequestOptions.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere)); // query parameter
            if (isRepeat != null) localVarRequestOptions.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat)); // query parameter
            if (projectToMedia != null) localVarRequestOptions.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia)); // query parameter
            if (mediaTypes != null) localVarRequestOptions.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes)); // query parameter
            if (imageTypes != null) localVarRequestOptions.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes)); // query parameter
            // SortBy and SortOrder (added earlier) are separate parameters with no link between
            // them here. Either can be sent without the other, and no check is made that they
            // agree.
            if (sortBy != null) localVarRequestOptions.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy)); // query parameter
            if (isPlayed != null) localVarRequestOptions.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed)); // query parameter
            if (genres != null) localVarRequestOptions.AddQueryParameter("Genres", ApiClient.ParameterToString(genres)); // query parameter
            if (officialRatings != null) localVarRequestOptions.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings)); // query parameter
            if (tags != null) localVarRequestOptions.AddQueryParameter("Tags", ApiClient.ParameterToString(tags)); // query parameter
            if (excludeTags != null) localVarRequestOptions.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags)); // query parameter
            if (years != null) localVarRequestOptions.AddQueryParameter("Years", ApiClient.ParameterToString(years)); // query parameter
            if (enableImages != null) localVarRequestOptions.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages)); // query parameter
            if (enableUserData != null) localVarRequestOptions.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData)); // query parameter
            // ImageTypeLimit is sent whether or not EnableImages or EnableImageTypes is given.
            // This method enforces no dependency among the image-related arguments.
            if (imageTypeLimit != null) localVarRequestOptions.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit)); // query parameter
            if (enableImageTypes != null) localVarRequestOptions.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes)); // query parameter
            if (person != null) localVarRequestOptions.AddQueryParameter("Person", ApiClient.ParameterToString(person)); // query parameter
            if (personIds != null) localVarRequestOptions.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds)); // query parameter
            if (personTypes != null) localVarRequestOptions.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes)); // query parameter
            if (studios != null) localVarRequestOptions.AddQueryParameter("Studios", ApiClient.ParameterToString(studios)); // query parameter
            if (studioIds != null) localVarRequestOptions.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds)); // query parameter
            if (artists != null) localVarRequestOptions.AddQueryParameter("Artists", ApiClient.ParameterToString(artists)); // query parameter
            if (artistIds != null) localVarRequestOptions.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds)); // query parameter
            if (albums != null) localVarRequestOptions.AddQueryParameter("Albums", ApiClient.ParameterToString(albums)); // query parameter
            // Ids is one string like the other list filters. An empty string still passes the null
            // check and is added as an Ids key with an empty value, unlike null, which omits the
            // key.
            if (ids != null) localVarRequestOptions.AddQueryParameter("Ids", ApiClient.ParameterToString(ids)); // query parameter
            if (videoTypes != null) localVarRequestOptions.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes)); // query parameter
            if (containers != null) localVarRequestOptions.AddQueryParameter("Containers", ApiClient.ParameterToString(containers)); // query parameter
            if (audioCodecs != null) localVarRequestOptions.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs)); // query parameter
            if (audioLayouts != null) localVarRequestOptions.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts)); // query parameter
            if (videoCodecs != null) localVarRequestOptions.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs)); // query parameter
            if (extendedVideoTypes != null) localVarRequestOptions.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes)); // query parameter
            if (subtitleCodecs != null) localVarRequestOptions.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs)); // query parameter
            // Path is a query value here, not part of the request route. Only the fixed
            // "/Items/Prefixes" resource forms the route, and this string travels as an ordinary
            // encoded parameter.
            if (path != null) localVarRequestOptions.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // query parameter
            // UserId is optional like every other argument. This method adds no user identity of
            // its own, so when userId is null the query carries no UserId key at all.
            if (userId != null) localVarRequestOptions.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter
            if (minOfficialRating != null) localVarRequestOptions.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating)); // query parameter
            if (isLocked != null) localVarRequestOptions.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked)); // query parameter
            if (isPlaceHolder != null) localVarRequestOptions.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder)); // query parameter
            if (hasOfficialRating != null) localVarRequestOptions.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating)); // query parameter
            // GroupItemsIntoCollections follows the nullable-flag rule above. Passing true or
            // false both send the key, and only null leaves it out.
            if (groupItemsIntoCollections != null) localVarRequestOptions.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
            if (is3D != null) localVarRequestOptions.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D)); // query parameter
            if (seriesStatus != null) localVarRequestOptions.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus)); // query parameter
            // The StartsWithOrGreater and StartsWith name filters are independent parameters. If
            // several are given, all are sent together, with no check here that they describe a
            // consistent range.
            if (nameStartsWithOrGreater != null) localVarRequestOptions.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
            if (artistStartsWithOrGreater != null) localVarRequestOptions.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
            if (albumArtistStartsWithOrGreater != null) localVarRequestOptions.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
            if (nameStartsWith != null) localVarRequestOptions.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith)); // query parameter
            // This is the last filter line, and query parameters are attached in the order of
            // these lines. A new filter needs both a new method argument and a matching line here,
            // because nothing maps arguments to keys automatically.
            if (nameLessThan != null) localVarRequestOptions.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan)); // query parameter

            // make the HTTP request
            RestResponse<List<NameValuePair>> response = await this.ApiClient.RestClient.ExecuteAsync<List<NameValuePair>>(localVarRequestOptions).ConfigureAwait(false);

            // The awaited ExecuteAsync result is returned unchanged. The continuation resumes
            // without the caller's synchronization context because of ConfigureAwait(false), which
            // is why no code after the await may depend on that context. HTTP status, error
            // details and the deserialized Data are all left for the caller to inspect; Data
            // should not be assumed populated without first checking the response.
            return response;
        }
    }
}

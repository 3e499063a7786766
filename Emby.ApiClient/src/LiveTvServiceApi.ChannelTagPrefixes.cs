/*
 * Asks the server for live TV channel tag prefixes and returns them as a list of ApiTagItem. The
 * one method builds a GET request for a fixed resource path. It then turns each supplied filter
 * argument into a query-string parameter, skipping any that are null. Finally it runs the request
 * on the shared RestClient held by ApiClient, whose ParameterToString also formats every value. No
 * state is kept between calls, so each call builds and sends its own request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;
using RestSharp;

namespace Emby.ApiClient.Api
{
    public partial class LiveTvServiceApi : IApiAccessor
    {
        /// <summary>
        /// Every argument is optional: a null string or an empty nullable is left out of the query
        /// entirely, so the server applies its own default for that filter. To send a filter you
        /// must pass a value, and even an empty string counts, because only null is skipped. The
        /// parameters appear in the same order as the query parameters are added below. When adding
        /// or reordering a parameter, keep the signature and the matching if-line together so
        /// callers who pass arguments by position do not shift.
        /// </summary>
        public async Task<RestResponse<List<ApiTagItem>>> GetLivetvChanneltagsPrefixes(string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            // This is a relative resource path. RestSharp joins it to the base URL configured on
            // ApiClient.RestClient, so the host is never given here.
            const String method = "/LiveTv/ChannelTags/Prefixes";

            // A new request is built on every call, so parameters from one call can never leak
            // into the next.
            var request = new RestRequest(method, Method.Get);

            // Every line follows the same pattern. The test skips a null argument, the query name
            // is the PascalCase form of the argument, and ParameterToString turns the value into
            // text. RestSharp URL-encodes query values by default, so strings with spaces or
            // ampersands are escaped rather than splitting the query.
            if (artistType != null) request.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType));
            if (maxOfficialRating != null) request.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating));
            // For bool? arguments, HasValue is what gates the parameter. Passing false still sends
            // the filter, which differs from passing null, where the filter is left out.
            if (hasThemeSong.HasValue) request.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong));
            if (hasThemeVideo.HasValue) request.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo));
            if (hasSubtitles.HasValue) request.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles));
            if (hasSpecialFeature.HasValue) request.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature));
            if (hasTrailer.HasValue) request.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer));
            // Reference-type arguments are only checked for null. An empty string passes the check
            // and is sent as a parameter with an empty value.
            if (adjacentTo != null) request.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo));
            // Integer filters go through the same HasValue check, so 0 is sent as a real value and
            // is not treated as missing.
            if (minIndexNumber.HasValue) request.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber));
            if (minStartDate != null) request.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate));
            if (maxStartDate != null) request.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate));
            if (minEndDate != null) request.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate));
            if (maxEndDate != null) request.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate));
            if (minPlayers.HasValue) request.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers));
            if (maxPlayers.HasValue) request.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers));
            if (parentIndexNumber.HasValue) request.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber));
            if (hasParentalRating.HasValue) request.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating));
            if (isHD.HasValue) request.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD));
            if (isUnaired.HasValue) request.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired));
            // The double? rating filters are turned into text by ParameterToString. The decimal
            // format the server receives is whatever that helper produces.
            if (minCommunityRating.HasValue) request.AddQueryParameter("MinCommunityRating", ApiClient.ParameterToString(minCommunityRating));
            if (minCriticRating.HasValue) request.AddQueryParameter("MinCriticRating", ApiClient.ParameterToString(minCriticRating));
            if (airedDuringSeason.HasValue) request.AddQueryParameter("AiredDuringSeason", ApiClient.ParameterToString(airedDuringSeason));
            // Date-range filters are taken as plain strings and passed through unchanged. The
            // caller must supply them already formatted the way the server expects, because no
            // parsing or checking happens here.
            if (minPremiereDate != null) request.AddQueryParameter("MinPremiereDate", ApiClient.ParameterToString(minPremiereDate));
            if (minDateLastSaved != null) request.AddQueryParameter("MinDateLastSaved", ApiClient.ParameterToString(minDateLastSaved));
            if (minDateLastSavedForUser != null) request.AddQueryParameter("MinDateLastSavedForUser", ApiClient.ParameterToString(minDateLastSavedForUser));
            if (maxPremiereDate != null) request.AddQueryParameter("MaxPremiereDate", ApiClient.ParameterToString(maxPremiereDate));
            if (hasOverview.HasValue) request.AddQueryParameter("HasOverview", ApiClient.ParameterToString(hasOverview));
            if (hasImdbId.HasValue) request.AddQueryParameter("HasImdbId", ApiClient.ParameterToString(hasImdbId));
            if (hasTmdbId.HasValue) request.AddQueryParameter("HasTmdbId", ApiClient.ParameterToString(hasTmdbId));
            if (hasTvdbId.HasValue) request.AddQueryParameter("HasTvdbId", ApiClient.ParameterToString(hasTvdbId));
            // List-style filters such as excluded item ids arrive as one string. Any joining of
            // several values must be done by the caller before the call, since the string is sent
            // as a single parameter.
            if (excludeItemIds != null) request.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds));
            // StartIndex and Limit together page the result. For example, startIndex 20 and limit
            // 10 with every other argument null give a query of StartIndex=20&Limit=10, with
            // StartIndex first because it is added first.
            if (startIndex.HasValue) request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex));
            // A limit of 0 is still sent, since only a missing value is skipped. Whether 0 means
            // "no items" or "no limit" is decided by the server.
            if (limit.HasValue) request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit));
            if (recursive.HasValue) request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive));
            // The search term is sent as typed, apart from URL encoding. Any trimming or case
            // handling has to happen before this call.
            if (searchTerm != null) request.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm));
            if (sortOrder != null) request.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder));
            if (parentId != null) request.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId));
            if (fields != null) request.AddQueryParameter("Fields", ApiClient.ParameterToString(fields));
            if (excludeItemTypes != null) request.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes));
            if (includeItemTypes != null) request.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes));
            if (anyProviderIdEquals != null) request.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals));
            // The Filters value is passed through as one opaque string. This code does not check
            // what it contains.
            if (filters != null) request.AddQueryParameter("Filters", ApiClient.ParameterToString(filters));
            if (isFavorite.HasValue) request.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite));
            if (isMovie.HasValue) request.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie));
            if (isSeries.HasValue) request.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries));
            if (isFolder.HasValue) request.AddQueryParameter("IsFolder", ApiClient.ParameterToString(isFolder));
            if (isNews.HasValue) request.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews));
            if (isKids.HasValue) request.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids));
            if (isSports.HasValue) request.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports));
            if (isNew.HasValue) request.AddQueryParameter("IsNew", ApiClient.ParameterToString(isNew));
            if (isPremiere.HasValue) request.AddQueryParameter("IsPremiere", ApiClient.ParameterToString(isPremiere));
            if (isNewOrPremiere.HasValue) request.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere));
            if (isRepeat.HasValue) request.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat));
            // This flag is sent only when set. Leaving it null keeps the parameter off the query,
            // just like the other nullable flags.
            if (projectToMedia.HasValue) request.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia));
            if (mediaTypes != null) request.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes));
            if (imageTypes != null) request.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes));
            if (sortBy != null) request.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy));
            if (isPlayed.HasValue) request.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed));
            // Genres, ratings, tags and years are each single strings, so any list format the
            // server accepts must already be built into the argument.
            if (genres != null) request.AddQueryParameter("Genres", ApiClient.ParameterToString(genres));
            if (officialRatings != null) request.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings));
            if (tags != null) request.AddQueryParameter("Tags", ApiClient.ParameterToString(tags));
            if (excludeTags != null) request.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags));
            if (years != null) request.AddQueryParameter("Years", ApiClient.ParameterToString(years));
            // EnableImages and EnableUserData are ordinary optional flags here. Omitting them
            // leaves the server's default in force rather than forcing a value.
            if (enableImages.HasValue) request.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages));
            if (enableUserData.HasValue) request.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData));
            // ImageTypeLimit is an int?, so a limit of 0 is sent while a null limit is not.
            if (imageTypeLimit.HasValue) request.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit));
            if (enableImageTypes != null) request.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes));
            if (person != null) request.AddQueryParameter("Person", ApiClient.ParameterToString(person));
            if (personIds != null) request.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds));
            if (personTypes != null) request.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes));
            if (studios != null) request.AddQueryParameter("Studios", ApiClient.ParameterToString(studios));
            if (studioIds != null) request.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds));
            if (artists != null) request.AddQueryParameter("Artists", ApiClient.ParameterToString(artists));
            if (artistIds != null) request.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds));
            if (albums != null) request.AddQueryParameter("Albums", ApiClient.ParameterToString(albums));
            // Ids is one string like the other id lists. Passing an empty string sends Ids with no
            // value, which is not the same as passing null.
            if (ids != null) request.AddQueryParameter("Ids", ApiClient.ParameterToString(ids));
            if (videoTypes != null) request.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes));
            if (containers != null) request.AddQueryParameter("Containers", ApiClient.ParameterToString(containers));
            if (audioCodecs != null) request.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs));
            if (audioLayouts != null) request.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts));
            if (videoCodecs != null) request.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs));
            if (extendedVideoTypes != null) request.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes));
            if (subtitleCodecs != null) request.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs));
            if (path != null) request.AddQueryParameter("Path", ApiClient.ParameterToString(path));
            // UserId is optional at this level. When it is null no user parameter is added, and
            // any user-specific behaviour rests on what the server does without it.
            if (userId != null) request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId));
            if (minOfficialRating != null) request.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating));
            if (isLocked.HasValue) request.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked));
            if (isPlaceHolder.HasValue) request.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder));
            if (hasOfficialRating.HasValue) request.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating));
            if (groupItemsIntoCollections.HasValue) request.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections));
            if (is3D.HasValue) request.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D));
            if (seriesStatus != null) request.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus));
            // The three StartsWithOrGreater filters are independent of NameStartsWith and
            // NameLessThan. Any mix of them is sent as given, without checking that the bounds
            // agree.
            if (nameStartsWithOrGreater != null) request.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater));
            if (artistStartsWithOrGreater != null) request.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater));
            if (albumArtistStartsWithOrGreater != null) request.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater));
            // The two name filters below are added last, so they close the query string when
            // present.
            if (nameStartsWith != null) request.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith));
            if (nameLessThan != null) request.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan));

            // ExecuteAsync<List<ApiTagItem>> sends the request and deserializes the body into the
            // list, returning the whole RestResponse so the caller can read the status code and
            // error details. Data can be null when the call fails or the body cannot be
            // deserialized, so check it before use. ConfigureAwait(false) keeps the continuation
            // off the caller's synchronization context, so a caller that blocks on the task does
            // not deadlock waiting for that context.
            return await ApiClient.RestClient.ExecuteAsync<List<ApiTagItem>>(request).ConfigureAwait(false);
        }
    }
}

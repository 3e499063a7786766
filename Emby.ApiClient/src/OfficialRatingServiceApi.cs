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
    public class OfficialRatingServiceApi : IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OfficialRatingServiceApi"/> class.
        /// </summary>
        /// <param name="apiClient"> an instance of ApiClient</param>
        public OfficialRatingServiceApi(Client.ApiClient apiClient)
        {
            // The client is stored as given, with no null check. A null here is not caught until
            // GetBasePath or GetOfficialratings dereferences it and throws NullReferenceException.
            // The same instance's RestClient, base URL and parameter formatting are shared by
            // every request this class builds.
            this.ApiClient = apiClient;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath() => this.ApiClient.RestClient.Options.BaseUrl?.ToString();

        /// <summary>
        /// Gets the <see cref="Emby.ApiClient.Client.ApiClient"/> for making HTTP requests.
        /// </summary>
        /// <value>An instance of the ApiClient</value>
        public Client.ApiClient ApiClient { get; }

        /// <summary>
        /// Gets a list of official ratings for items contained in the library.
        /// </summary>
        /// <param name="artistType">ArtistType filter (optional)</param>
        /// <param name="maxOfficialRating">MaxOfficialRating filter (optional)</param>
        /// <param name="hasThemeSong">HasThemeSong filter (optional)</param>
        /// <param name="hasThemeVideo">HasThemeVideo filter (optional)</param>
        /// <param name="hasSubtitles">HasSubtitles filter (optional)</param>
        /// <param name="hasSpecialFeature">HasSpecialFeature filter (optional)</param>
        /// <param name="hasTrailer">HasTrailer filter (optional)</param>
        /// <param name="adjacentTo">AdjacentTo filter (optional)</param>
        /// <param name="minIndexNumber">MinIndexNumber filter (optional)</param>
        /// <param name="minStartDate">MinStartDate filter (optional)</param>
        /// <param name="maxStartDate">MaxStartDate filter (optional)</param>
        /// <param name="minEndDate">MinEndDate filter (optional)</param>
        /// <param name="maxEndDate">MaxEndDate filter (optional)</param>
        /// <param name="minPlayers">MinPlayers filter (optional)</param>
        /// <param name="maxPlayers">MaxPlayers filter (optional)</param>
        /// <param name="parentIndexNumber">ParentIndexNumber filter (optional)</param>
        /// <param name="hasParentalRating">HasParentalRating filter (optional)</param>
        /// <param name="isHD">IsHD filter (optional)</param>
        /// <param name="isUnaired">IsUnaired filter (optional)</param>
        /// <param name="minCommunityRating">MinCommunityRating filter (optional)</param>
        /// <param name="minCriticRating">MinCriticRating filter (optional)</param>
        /// <param name="airedDuringSeason">AiredDuringSeason filter (optional)</param>
        /// <param name="minPremiereDate">MinPremiereDate filter (optional)</param>
        /// <param name="minDateLastSaved">MinDateLastSaved filter (optional)</param>
        /// <param name="minDateLastSavedForUser">MinDateLastSavedForUser filter (optional)</param>
        /// <param name="maxPremiereDate">MaxPremiereDate filter (optional)</param>
        /// <param name="hasOverview">HasOverview filter (optional)</param>
        /// <param name="hasImdbId">HasImdbId filter (optional)</param>
        /// <param name="hasTmdbId">HasTmdbId filter (optional)</param>
        /// <param name="hasTvdbId">HasTvdbId filter (optional)</param>
        /// <param name="excludeItemIds">ExcludeItemIds filter (optional)</param>
        /// <param name="startIndex">StartIndex filter (optional)</param>
        /// <param name="limit">Limit filter (optional)</param>
        /// <param name="recursive">Recursive filter (optional)</param>
        /// <param name="searchTerm">SearchTerm filter (optional)</param>
        /// <param name="sortOrder">SortOrder filter (optional)</param>
        /// <param name="parentId">ParentId filter (optional)</param>
        /// <param name="fields">Fields filter (optional)</param>
        /// <param name="excludeItemTypes">ExcludeItemTypes filter (optional)</param>
        /// <param name="includeItemTypes">IncludeItemTypes filter (optional)</param>
        /// <param name="anyProviderIdEquals">AnyProviderIdEquals filter (optional)</param>
        /// <param name="filters">Filters filter (optional)</param>
        /// <param name="isFavorite">IsFavorite filter (optional)</param>
        /// <param name="isMovie">IsMovie filter (optional)</param>
        /// <param name="isSeries">IsSeries filter (optional)</param>
        /// <param name="isFolder">IsFolder filter (optional)</param>
        /// <param name="isNews">IsNews filter (optional)</param>
        /// <param name="isKids">IsKids filter (optional)</param>
        /// <param name="isSports">IsSports filter (optional)</param>
        /// <param name="isNew">IsNew filter (optional)</param>
        /// <param name="isPremiere">IsPremiere filter (optional)</param>
        /// <param name="isNewOrPremiere">IsNewOrPremiere filter (optional)</param>
        /// <param name="isRepeat">IsRepeat filter (optional)</param>
        /// <param name="projectToMedia">ProjectToMedia filter (optional)</param>
        /// <param name="mediaTypes">MediaTypes filter (optional)</param>
        /// <param name="imageTypes">ImageTypes filter (optional)</param>
        /// <param name="sortBy">SortBy filter (optional)</param>
        /// <param name="isPlayed">IsPlayed filter (optional)</param>
        /// <param name="genres">Genres filter (optional)</param>
        /// <param name="officialRatings">OfficialRatings filter (optional)</param>
        /// <param name="tags">Tags filter (optional)</param>
        /// <param name="excludeTags">ExcludeTags filter (optional)</param>
        /// <param name="years">Years filter (optional)</param>
        /// <param name="enableImages">EnableImages filter (optional)</param>
        /// <param name="enableUserData">EnableUserData filter (optional)</param>
        /// <param name="imageTypeLimit">ImageTypeLimit filter (optional)</param>
        /// <param name="enableImageTypes">EnableImageTypes filter (optional)</param>
        /// <param name="person">Person filter (optional)</param>
        /// <param name="personIds">PersonIds filter (optional)</param>
        /// <param name="personTypes">PersonTypes filter (optional)</param>
        /// <param name="studios">Studios filter (optional)</param>
        /// <param name="studioIds">StudioIds filter (optional)</param>
        /// <param name="artists">Artists filter (optional)</param>
        /// <param name="artistIds">ArtistIds filter (optional)</param>
        /// <param name="albums">Albums filter (optional)</param>
        /// <param name="ids">Ids filter (optional)</param>
        /// <param name="videoTypes">VideoTypes filter (optional)</param>
        /// <param name="containers">Containers filter (optional)</param>
        /// <param name="audioCodecs">AudioCodecs filter (optional)</param>
        /// <param name="audioLayouts">AudioLayouts filter (optional)</param>
        /// <param name="videoCodecs">VideoCodecs filter (optional)</param>
        /// <param name="extendedVideoTypes">ExtendedVideoTypes filter (optional)</param>
        /// <param name="subtitleCodecs">SubtitleCodecs filter (optional)</param>
        /// <param name="path">Path filter (optional)</param>
        /// <param name="userId">UserId filter (optional)</param>
        /// <param name="minOfficialRating">MinOfficialRating filter (optional)</param>
        /// <param name="isLocked">IsLocked filter (optional)</param>
        /// <param name="isPlaceHolder">IsPlaceHolder filter (optional)</param>
        /// <param name="hasOfficialRating">HasOfficialRating filter (optional)</param>
        /// <param name="groupItemsIntoCollections">GroupItemsIntoCollections filter (optional)</param>
        /// <param name="is3D">Is3D filter (optional)</param>
        /// <param name="seriesStatus">SeriesStatus filter (optional)</param>
        /// <param name="nameStartsWithOrGreater">NameStartsWithOrGreater filter (optional)</param>
        /// <param name="artistStartsWithOrGreater">ArtistStartsWithOrGreater filter (optional)</param>
        /// <param name="albumArtistStartsWithOrGreater">AlbumArtistStartsWithOrGreater filter (optional)</param>
        /// <param name="nameStartsWith">NameStartsWith filter (optional)</param>
        /// <param name="nameLessThan">NameLessThan filter (optional)</param>
        /// <returns>Task of RestResponse&lt;QueryResultUserLibraryOfficialRatingItem&gt;</returns>
        public async System.Threading.Tasks.Task<RestResponse<QueryResultUserLibraryOfficialRatingItem>> GetOfficialratings (string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            // The resource path is relative and is appended to the RestClient's base URL, which
            // GetBasePath reports. It is a GET with no body, so every filter travels in the query
            // string. Query parameters appear in the same order as the checks below.
            var request = new RestRequest($"/OfficialRatings", RestSharp.Method.Get);

            // String filters are left out only when they are null. An empty string still adds the
            // parameter with an empty value, for example ArtistType= with nothing after it, and
            // the server may treat that differently from an absent filter. The query names are the
            // exact keys the server reads, so renaming a C# parameter is safe but changing the
            // quoted name changes which filter the server applies. Every value goes through
            // ParameterToString, so the text format of each value is decided in one place on
            // ApiClient.
            if (artistType != null) request.AddQueryParameter("ArtistType", this.ApiClient.ParameterToString(artistType));
            if (maxOfficialRating != null) request.AddQueryParameter("MaxOfficialRating", this.ApiClient.ParameterToString(maxOfficialRating));
            // Nullable flags are left out only when they are null. A value of false is still sent,
            // because HasValue is true for false. So null means "do not filter on this", while
            // false asks for items without the property. Replacing HasValue with a truth test
            // would silently drop every false filter.
            if (hasThemeSong.HasValue) request.AddQueryParameter("HasThemeSong", this.ApiClient.ParameterToString(hasThemeSong));
            if (hasThemeVideo.HasValue) request.AddQueryParameter("HasThemeVideo", this.ApiClient.ParameterToString(hasThemeVideo));
            if (hasSubtitles.HasValue) request.AddQueryParameter("HasSubtitles", this.ApiClient.ParameterToString(hasSubtitles));
            if (hasSpecialFeature.HasValue) request.AddQueryParameter("HasSpecialFeature", this.ApiClient.ParameterToString(hasSpecialFeature));
            if (hasTrailer.HasValue) request.AddQueryParameter("HasTrailer", this.ApiClient.ParameterToString(hasTrailer));
            if (adjacentTo != null) request.AddQueryParameter("AdjacentTo", this.ApiClient.ParameterToString(adjacentTo));
            // Numeric filters follow the same rule as flags. Zero is a real value and is sent, and
            // only null leaves the filter out.
            if (minIndexNumber.HasValue) request.AddQueryParameter("MinIndexNumber", this.ApiClient.ParameterToString(minIndexNumber));
            // Date filters are plain strings and pass through unparsed and unvalidated. The caller
            // decides the date format, and a malformed date only shows up as a server-side
            // rejection or an ignored filter.
            if (minStartDate != null) request.AddQueryParameter("MinStartDate", this.ApiClient.ParameterToString(minStartDate));
            if (maxStartDate != null) request.AddQueryParameter("MaxStartDate", this.ApiClient.ParameterToString(maxStartDate));
            if (minEndDate != null) request.AddQueryParameter("MinEndDate", this.ApiClient.ParameterToString(minEndDate));
            if (maxEndDate != null) request.AddQueryParameter("MaxEndDate", this.ApiClient.ParameterToString(maxEndDate));
            if (minPlayers.HasValue) request.AddQueryParameter("MinPlayers", this.ApiClient.ParameterToString(minPlayers));
            if (maxPlayers.HasValue) request.AddQueryParameter("MaxPlayers", this.ApiClient.ParameterToString(maxPlayers));
            if (parentIndexNumber.HasValue) request.AddQueryParameter("ParentIndexNumber", this.ApiClient.ParameterToString(parentIndexNumber));
            if (hasParentalRating.HasValue) request.AddQueryParameter("HasParentalRating", this.ApiClient.ParameterToString(hasParentalRating));
            if (isHD.HasValue) request.AddQueryParameter("IsHD", this.ApiClient.ParameterToString(isHD));
            if (isUnaired.HasValue) request.AddQueryParameter("IsUnaired", this.ApiClient.ParameterToString(isUnaired));
            // The rating thresholds are doubles, and their decimal text comes from
            // ParameterToString rather than from this method.
            if (minCommunityRating.HasValue) request.AddQueryParameter("MinCommunityRating", this.ApiClient.ParameterToString(minCommunityRating));
            if (minCriticRating.HasValue) request.AddQueryParameter("MinCriticRating", this.ApiClient.ParameterToString(minCriticRating));
            if (airedDuringSeason.HasValue) request.AddQueryParameter("AiredDuringSeason", this.ApiClient.ParameterToString(airedDuringSeason));
            if (minPremiereDate != null) request.AddQueryParameter("MinPremiereDate", this.ApiClient.ParameterToString(minPremiereDate));
            if (minDateLastSaved != null) request.AddQueryParameter("MinDateLastSaved", this.ApiClient.ParameterToString(minDateLastSaved));
            if (minDateLastSavedForUser != null) request.AddQueryParameter("MinDateLastSavedForUser", this.ApiClient.ParameterToString(minDateLastSavedForUser));
            if (maxPremiereDate != null) request.AddQueryParameter("MaxPremiereDate", this.ApiClient.ParameterToString(maxPremiereDate));
            if (hasOverview.HasValue) request.AddQueryParameter("HasOverview", this.ApiClient.ParameterToString(hasOverview));
            if (hasImdbId.HasValue) request.AddQueryParameter("HasImdbId", this.ApiClient.ParameterToString(hasImdbId));
            if (hasTmdbId.HasValue) request.AddQueryParameter("HasTmdbId", this.ApiClient.ParameterToString(hasTmdbId));
            if (hasTvdbId.HasValue) request.AddQueryParameter("HasTvdbId", this.ApiClient.ParameterToString(hasTvdbId));
            // List-like filters such as item IDs, types, fields and genres arrive as one
            // preformatted string. This method does not split, join or check them, so the caller
            // must supply the separator format the server expects. RestSharp URL-encodes the whole
            // string as a single query value.
            if (excludeItemIds != null) request.AddQueryParameter("ExcludeItemIds", this.ApiClient.ParameterToString(excludeItemIds));
            // StartIndex and Limit are sent independently, so either one can be given without the
            // other. No range check is made here, so negative or zero values reach the server
            // unchanged.
            if (startIndex.HasValue) request.AddQueryParameter("StartIndex", this.ApiClient.ParameterToString(startIndex));
            if (limit.HasValue) request.AddQueryParameter("Limit", this.ApiClient.ParameterToString(limit));
            if (recursive.HasValue) request.AddQueryParameter("Recursive", this.ApiClient.ParameterToString(recursive));
            if (searchTerm != null) request.AddQueryParameter("SearchTerm", this.ApiClient.ParameterToString(searchTerm));
            if (sortOrder != null) request.AddQueryParameter("SortOrder", this.ApiClient.ParameterToString(sortOrder));
            if (parentId != null) request.AddQueryParameter("ParentId", this.ApiClient.ParameterToString(parentId));
            if (fields != null) request.AddQueryParameter("Fields", this.ApiClient.ParameterToString(fields));
            if (excludeItemTypes != null) request.AddQueryParameter("ExcludeItemTypes", this.ApiClient.ParameterToString(excludeItemTypes));
            if (includeItemTypes != null) request.AddQueryParameter("IncludeItemTypes", this.ApiClient.ParameterToString(includeItemTypes));
            if (anyProviderIdEquals != null) request.AddQueryParameter("AnyProviderIdEquals", this.ApiClient.ParameterToString(anyProviderIdEquals));
            if (filters != null) request.AddQueryParameter("Filters", this.ApiClient.ParameterToString(filters));
            if (isFavorite.HasValue) request.AddQueryParameter("IsFavorite", this.ApiClient.ParameterToString(isFavorite));
            if (isMovie.HasValue) request.AddQueryParameter("IsMovie", this.ApiClient.ParameterToString(isMovie));
            if (isSeries.HasValue) request.AddQueryParameter("IsSeries", this.ApiClient.ParameterToString(isSeries));
            if (isFolder.HasValue) request.AddQueryParameter("IsFolder", this.ApiClient.ParameterToString(isFolder));
            if (isNews.HasValue) request.AddQueryParameter("IsNews", this.ApiClient.ParameterToString(isNews));
            if (isKids.HasValue) request.AddQueryParameter("IsKids", this.ApiClient.ParameterToString(isKids));
            if (isSports.HasValue) request.AddQueryParameter("IsSports", this.ApiClient.ParameterToString(isSports));
            if (isNew.HasValue) request.AddQueryParameter("IsNew", this.ApiClient.ParameterToString(isNew));
            if (isPremiere.HasValue) request.AddQueryParameter("IsPremiere", this.ApiClient.ParameterToString(isPremiere));
            if (isNewOrPremiere.HasValue) request.AddQueryParameter("IsNewOrPremiere", this.ApiClient.ParameterToString(isNewOrPremiere));
            if (isRepeat.HasValue) request.AddQueryParameter("IsRepeat", this.ApiClient.ParameterToString(isRepeat));
            if (projectToMedia.HasValue) request.AddQueryParameter("ProjectToMedia", this.ApiClient.ParameterToString(projectToMedia));
            if (mediaTypes != null) request.AddQueryParameter("MediaTypes", this.ApiClient.ParameterToString(mediaTypes));
            if (imageTypes != null) request.AddQueryParameter("ImageTypes", this.ApiClient.ParameterToString(imageTypes));
            if (sortBy != null) request.AddQueryParameter("SortBy", this.ApiClient.ParameterToString(sortBy));
            if (isPlayed.HasValue) request.AddQueryParameter("IsPlayed", this.ApiClient.ParameterToString(isPlayed));
            if (genres != null) request.AddQueryParameter("Genres", this.ApiClient.ParameterToString(genres));
            if (officialRatings != null) request.AddQueryParameter("OfficialRatings", this.ApiClient.ParameterToString(officialRatings));
            if (tags != null) request.AddQueryParameter("Tags", this.ApiClient.ParameterToString(tags));
            if (excludeTags != null) request.AddQueryParameter("ExcludeTags", this.ApiClient.ParameterToString(excludeTags));
            if (years != null) request.AddQueryParameter("Years", this.ApiClient.ParameterToString(years));
            if (enableImages.HasValue) request.AddQueryParameter("EnableImages", this.ApiClient.ParameterToString(enableImages));
            if (enableUserData.HasValue) request.AddQueryParameter("EnableUserData", this.ApiClient.ParameterToString(enableUserData));
            if (imageTypeLimit.HasValue) request.AddQueryParameter("ImageTypeLimit", this.ApiClient.ParameterToString(imageTypeLimit));
            if (enableImageTypes != null) request.AddQueryParameter("EnableImageTypes", this.ApiClient.ParameterToString(enableImageTypes));
            if (person != null) request.AddQueryParameter("Person", this.ApiClient.ParameterToString(person));
            if (personIds != null) request.AddQueryParameter("PersonIds", this.ApiClient.ParameterToString(personIds));
            if (personTypes != null) request.AddQueryParameter("PersonTypes", this.ApiClient.ParameterToString(personTypes));
            if (studios != null) request.AddQueryParameter("Studios", this.ApiClient.ParameterToString(studios));
            if (studioIds != null) request.AddQueryParameter("StudioIds", this.ApiClient.ParameterToString(studioIds));
            if (artists != null) request.AddQueryParameter("Artists", this.ApiClient.ParameterToString(artists));
            if (artistIds != null) request.AddQueryParameter("ArtistIds", this.ApiClient.ParameterToString(artistIds));
            if (albums != null) request.AddQueryParameter("Albums", this.ApiClient.ParameterToString(albums));
            // Ids narrows the query to specific items, while ExcludeItemIds removes items. Both
            // can be sent together, and how any overlap is resolved is left to the server.
            if (ids != null) request.AddQueryParameter("Ids", this.ApiClient.ParameterToString(ids));
            if (videoTypes != null) request.AddQueryParameter("VideoTypes", this.ApiClient.ParameterToString(videoTypes));
            if (containers != null) request.AddQueryParameter("Containers", this.ApiClient.ParameterToString(containers));
            if (audioCodecs != null) request.AddQueryParameter("AudioCodecs", this.ApiClient.ParameterToString(audioCodecs));
            if (audioLayouts != null) request.AddQueryParameter("AudioLayouts", this.ApiClient.ParameterToString(audioLayouts));
            if (videoCodecs != null) request.AddQueryParameter("VideoCodecs", this.ApiClient.ParameterToString(videoCodecs));
            if (extendedVideoTypes != null) request.AddQueryParameter("ExtendedVideoTypes", this.ApiClient.ParameterToString(extendedVideoTypes));
            if (subtitleCodecs != null) request.AddQueryParameter("SubtitleCodecs", this.ApiClient.ParameterToString(subtitleCodecs));
            if (path != null) request.AddQueryParameter("Path", this.ApiClient.ParameterToString(path));
            // The request carries a user ID only when the caller passes one. When it is null, no
            // user is named in the query, and any user-specific filters such as IsPlayed or
            // IsFavorite go out without one.
            if (userId != null) request.AddQueryParameter("UserId", this.ApiClient.ParameterToString(userId));
            // MinOfficialRating and MaxOfficialRating are independent strings. Nothing here checks
            // that the minimum is below the maximum, or that either one names a rating the server
            // knows.
            if (minOfficialRating != null) request.AddQueryParameter("MinOfficialRating", this.ApiClient.ParameterToString(minOfficialRating));
            if (isLocked.HasValue) request.AddQueryParameter("IsLocked", this.ApiClient.ParameterToString(isLocked));
            if (isPlaceHolder.HasValue) request.AddQueryParameter("IsPlaceHolder", this.ApiClient.ParameterToString(isPlaceHolder));
            if (hasOfficialRating.HasValue) request.AddQueryParameter("HasOfficialRating", this.ApiClient.ParameterToString(hasOfficialRating));
            if (groupItemsIntoCollections.HasValue) request.AddQueryParameter("GroupItemsIntoCollections", this.ApiClient.ParameterToString(groupItemsIntoCollections));
            if (is3D.HasValue) request.AddQueryParameter("Is3D", this.ApiClient.ParameterToString(is3D));
            if (seriesStatus != null) request.AddQueryParameter("SeriesStatus", this.ApiClient.ParameterToString(seriesStatus));
            if (nameStartsWithOrGreater != null) request.AddQueryParameter("NameStartsWithOrGreater", this.ApiClient.ParameterToString(nameStartsWithOrGreater));
            if (artistStartsWithOrGreater != null) request.AddQueryParameter("ArtistStartsWithOrGreater", this.ApiClient.ParameterToString(artistStartsWithOrGreater));
            if (albumArtistStartsWithOrGreater != null) request.AddQueryParameter("AlbumArtistStartsWithOrGreater", this.ApiClient.ParameterToString(albumArtistStartsWithOrGreater));
            if (nameStartsWith != null) request.AddQueryParameter("NameStartsWith", this.ApiClient.ParameterToString(nameStartsWith));
            // NameLessThan and the StartsWith filters are sent as given, with no trimming or case
            // change. A value with leading spaces is therefore compared with those spaces
            // included.
            if (nameLessThan != null) request.AddQueryParameter("NameLessThan", this.ApiClient.ParameterToString(nameLessThan));
            // ExecuteAsync reports HTTP errors and transport failures through the returned
            // response rather than by throwing, so callers must check the status and error fields
            // before reading Data. Data stays null when the call fails or the body cannot be
            // deserialized into QueryResultUserLibraryOfficialRatingItem. ConfigureAwait(false)
            // keeps the continuation off the caller's synchronization context. Without it, a
            // caller that blocks on this task from a UI or single-threaded context could deadlock.
            // No cancellation token is passed, so once the request is sent it cannot be cancelled
            // from here.
            return await this.ApiClient.RestClient.ExecuteAsync<QueryResultUserLibraryOfficialRatingItem>(request).ConfigureAwait(false);
        }
    }
}

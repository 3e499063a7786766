using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    public partial class LiveTvServiceApi : IApiAccessor
    {
        /// <summary>
        /// Gets Live tv recordings
        /// </summary>
        /// <param name="channelId">Filter by channel id (optional)</param>
        /// <param name="status">Status. (optional)</param>
        /// <param name="isInProgress">Filter by recordings that are in progress, or not. (optional)</param>
        /// <param name="seriesTimerId">Filter by recordings belonging to a series timer (optional)</param>
        /// <param name="artistType">Used to dictate behavior when filtering by artists. If using \&quot;Artists\&quot;: IncludeItemsByArtist&#x3D;true If using \&quot;AlbumArtists\&quot;: parentArtist. If using \&quot;Contributing Artists\&quot;: parentAlbumArtist. If using \&quot;Track Artists\&quot;: artist. (optional)</param>
        /// <param name="maxOfficialRating">Optional filter by maximum official rating (PG, PG-13, TV-MA, etc). (optional)</param>
        /// <param name="hasThemeSong">Optional filter by items with theme songs. (optional)</param>
        /// <param name="hasThemeVideo">Optional filter by items with theme videos. (optional)</param>
        /// <param name="hasSubtitles">Optional filter by items with subtitles. (optional)</param>
        /// <param name="hasSpecialFeature">Optional filter by items with special features. (optional)</param>
        /// <param name="hasTrailer">Optional filter by items with trailers. (optional)</param>
        /// <param name="adjacentTo">Optional. Return items that are siblings of a supplied item. (optional)</param>
        /// <param name="minIndexNumber">Optional filter by minimum index number. (optional)</param>
        /// <param name="minStartDate">Optional. The minimum premiere date. Format &#x3D; ISO (optional)</param>
        /// <param name="maxStartDate">Optional. The maximum premiere date. Format &#x3D; ISO (optional)</param>
        /// <param name="minEndDate">Optional. The minimum premiere date. Format &#x3D; ISO (optional)</param>
        /// <param name="maxEndDate">Optional. The maximum premiere date. Format &#x3D; ISO (optional)</param>
        /// <param name="minPlayers">Optional filter by minimum number of game players. (optional)</param>
        /// <param name="maxPlayers">Optional filter by maximum number of game players. (optional)</param>
        /// <param name="parentIndexNumber">Optional filter by parent index number. (optional)</param>
        /// <param name="hasParentalRating">Optional filter by items that have or do not have a parental rating. (optional)</param>
        /// <param name="isHD">Optional filter by items that are HD or not. (optional)</param>
        /// <param name="isUnaired">Optional filter by items that are unaired or not. (optional)</param>
        /// <param name="minCommunityRating">Optional filter by minimum community rating. (optional)</param>
        /// <param name="minCriticRating">Optional filter by minimum critic rating. (optional)</param>
        /// <param name="airedDuringSeason">Gets all episodes that aired after the season twelve years prior to the supplied value and before the season year. This is used to account for missing episodes due to sub-versions on physical media in a scenario whereku&#39;s metadata does not have sub-versions. (optional)</param>
        /// <param name="minPremiereDate">Optional. The minimum premiere date. Format &#x3D; ISO (optional)</param>
        /// <param name="minDateLastSaved">Optional. The minimum last saved date. Format &#x3D; ISO (optional)</param>
        /// <param name="minDateLastSavedForUser">Optional. The minimum last saved date for the current user. Format &#x3D; ISO (optional)</param>
        /// <param name="maxPremiereDate">Optional. The maximum premiere date. Format &#x3D; ISO (optional)</param>
        /// <param name="hasOverview">Optional filter by items that have an overview or not. (optional)</param>
        /// <param name="hasImdbId">Optional filter by items that have an imdb id or not. (optional)</param>
        /// <param name="hasTmdbId">Optional filter by items that have a tmdb id or not. (optional)</param>
        /// <param name="hasTvdbId">Optional filter by items that have a tvdb id or not. (optional)</param>
        /// <param name="excludeItemIds">Optional. If specified, results will be filtered based on item ids. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="startIndex">Optional. The record index to start at. All items with a lower index will be dropped from the results. (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional)</param>
        /// <param name="recursive">When searching within folders, this determines whether or not the search will be recursive. true/false (optional)</param>
        /// <param name="searchTerm">Search Term (optional)</param>
        /// <param name="sortOrder">Sort Order - Ascending,Descending (optional)</param>
        /// <param name="parentId">Specify this to localize the search to a specific item or folder. Omit to use the root. (optional)</param>
        /// <param name="fields">Optional. Specify additional fields of information to return in the output. This allows multiple, comma delimeted. Options: Budget, Chapters, DateCreated, Genres, HomePageUrl, IndexOptions, MediaStreams, Overview, ParentId, Path, People, ProviderIds, PrimaryImageAspectRatio, Revenue, SortName, Studios, Taglines (optional)</param>
        /// <param name="excludeItemTypes">Optional. If specified, results will be filtered based on the item type. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="includeItemTypes">Optional. If specified, results will be filtered based on the item type. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="anyProviderIdEquals">Optional. Filter by item with a specific and matching any provider id and value Format: comma-delimited list of key.value. The key and value are case-insensitive. (optional)</param>
        /// <param name="filters">Optional. Specify additional filters to apply. This allows multiple, comma delimeted. Options: IsFolder, IsNotFolder, IsUnplayed, IsPlayed, IsFavorite, IsResumable, Likes, Dislikes, IsFavoriteOrLikes (optional)</param>
        /// <param name="isFavorite">Optional filter by items that are marked as favorite, or not. (optional)</param>
        /// <param name="isMovie">Optional filter for live tv movies. (optional)</param>
        /// <param name="isSeries">Optional filter for live tv series. (optional)</param>
        /// <param name="isFolder">Optional filter for live tv movies. (optional)</param>
        /// <param name="isNews">Optional filter for live tv news. (optional)</param>
        /// <param name="isKids">Optional filter for live tv kids. (optional)</param>
        /// <param name="isSports">Optional filter for live tv sports. (optional)</param>
        /// <param name="isNew">Optional filter for live tv new episodes. (optional)</param>
        /// <param name="isPremiere">Optional filter for live tv premiers. (optional)</param>
        /// <param name="isNewOrPremiere">Optional filter for live tv episodes that are new or premiers. (optional)</param>
        /// <param name="isRepeat">Optional filter for live tv episodes that are repeats. (optional)</param>
        /// <param name="projectToMedia">Optional. Indicates that the returned type should be the playable form. For instance, on a series item, this would return the equivalent episode. (optional)</param>
        /// <param name="mediaTypes">Optional filter by MediaType. Allows multiple, comma delimited. (optional)</param>
        /// <param name="imageTypes">Optional. If specified, results will be filtered to include only those containing the specified image types. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="sortBy">Optional. Specify one or more sort orders, comma delimeted. Options: Album, AlbumArtist, Artist, Budget, CommunityRating, CriticRating, DateCreated, DatePlayed, PlayCount, PremiereDate, ProductionYear, SortName, Random, Revenue, Runtime (optional)</param>
        /// <param name="isPlayed">Optional filter by items that are played, or not. (optional)</param>
        /// <param name="genres">Optional. If specified, results will be filtered based on genre. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="officialRatings">Optional. If specified, results will be filtered based on OfficialRating. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="tags">Optional. If specified, results will be filtered based on tag. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="excludeTags">Optional. If specified, results will be filtered based on tag. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="years">Optional. If specified, results will be filtered based on production year. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="enableImages">Optional, include image information in output (optional)</param>
        /// <param name="enableUserData">Optional, include user data (optional)</param>
        /// <param name="imageTypeLimit">Optional, the max number of images to return, per image type (optional)</param>
        /// <param name="enableImageTypes">Optional. The image types to include in the output. (optional)</param>
        /// <param name="person">Optional. If specified, results will be filtered to include only those containing the specified person. (optional)</param>
        /// <param name="personIds">Optional. If specified, results will be filtered to include only those containing the specified person id. (optional)</param>
        /// <param name="personTypes">Optional. If specified, along with Person, results will be filtered to include only those containing the specified person and PersonType. Allows multiple, comma-delimited. (optional)</param>
        /// <param name="studios">Optional. If specified, results will be filtered based on studio. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="studioIds">Optional. If specified, results will be filtered based on studio id. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="artists">Optional. If specified, results will be filtered based on artist. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="artistIds">Optional. If specified, results will be filtered based on artist id. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="albums">Optional. If specified, results will be filtered based on album. This allows multiple, pipe delimeted. (optional)</param>
        /// <param name="ids">Optional. If specific items are needed, specify a list of item id&#39;s to retrieve. This allows multiple, comma delimeted. (optional)</param>
        /// <param name="videoTypes">Optional filter by VideoType (videofile, dvd, bluray, iso). Allows multiple, comma delimeted. (optional)</param>
        /// <param name="containers">Optional filter by container type (optional)</param>
        /// <param name="audioCodecs">Optional filter by audio codec (optional)</param>
        /// <param name="audioLayouts">Optional filter by audio layout (optional)</param>
        /// <param name="videoCodecs">Optional filter by video codec (optional)</param>
        /// <param name="extendedVideoTypes">Optional filter by extended video type (optional)</param>
        /// <param name="subtitleCodecs">Optional filter by subtitle codec (optional)</param>
        /// <param name="path">Optional filter by Path. (optional)</param>
        /// <param name="userId">User Id (optional)</param>
        /// <param name="minOfficialRating">Optional filter by minimum official rating (PG, PG-13, TV-MA, etc). (optional)</param>
        /// <param name="isLocked">Optional filter by items that are locked. (optional)</param>
        /// <param name="isPlaceHolder">Optional filter by items that are placeholders (optional)</param>
        /// <param name="hasOfficialRating">Optional filter by items that have official ratings (optional)</param>
        /// <param name="groupItemsIntoCollections">Whether or not to hide items behind their boxsets. (optional)</param>
        /// <param name="is3D">Optional filter by items that are 3D, or not. (optional)</param>
        /// <param name="seriesStatus">Optional filter by Series Status. Allows multiple, comma delimeted. (optional)</param>
        /// <param name="nameStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string. (optional)</param>
        /// <param name="artistStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string. (optional)</param>
        /// <param name="albumArtistStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string. (optional)</param>
        /// <param name="nameStartsWith">Optional filter by items whose name is sorted equally than a given input string. (optional)</param>
        /// <param name="nameLessThan">Optional filter by items whose name is equally or lesser than a given input string. (optional)</param>
        /// <returns>Task of RestResponse</returns>
        public async Task<RestResponse<object>> GetLivetvRecordings (string channelId, LiveTvRecordingStatus status, Nullable<bool> isInProgress, string seriesTimerId, string artistType, string maxOfficialRating, Nullable<bool> hasThemeSong, Nullable<bool> hasThemeVideo, Nullable<bool> hasSubtitles, Nullable<bool> hasSpecialFeature, Nullable<bool> hasTrailer, string adjacentTo, Nullable<int> minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, Nullable<int> minPlayers, Nullable<int> maxPlayers, Nullable<int> parentIndexNumber, Nullable<bool> hasParentalRating, Nullable<bool> isHD, Nullable<bool> isUnaired, Nullable<double> minCommunityRating, Nullable<double> minCriticRating, Nullable<int> airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, Nullable<bool> hasOverview, Nullable<bool> hasImdbId, Nullable<bool> hasTmdbId, Nullable<bool> hasTvdbId, string excludeItemIds, Nullable<int> startIndex, Nullable<int> limit, Nullable<bool> recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, Nullable<bool> isFavorite, Nullable<bool> isMovie, Nullable<bool> isSeries, Nullable<bool> isFolder, Nullable<bool> isNews, Nullable<bool> isKids, Nullable<bool> isSports, Nullable<bool> isNew, Nullable<bool> isPremiere, Nullable<bool> isNewOrPremiere, Nullable<bool> isRepeat, Nullable<bool> projectToMedia, string mediaTypes, string imageTypes, string sortBy, Nullable<bool> isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, Nullable<bool> enableImages, Nullable<bool> enableUserData, Nullable<int> imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, Nullable<bool> isLocked, Nullable<bool> isPlaceHolder, Nullable<bool> hasOfficialRating, Nullable<bool> groupItemsIntoCollections, Nullable<bool> is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
        {
            
            var path_ = "/LiveTv/Recordings";
    

            // Each optional filter below is added only when it is non-null, so an omitted argument
            // leaves the server's default in force. An empty string is not null, so it is sent as
            // an empty value.
            var request_ = new RestRequest(path_, Method.Get);

            if (channelId != null)
            {
                request_.AddQueryParameter("ChannelId", ApiClient.ParameterToString(channelId));
            }

            // Status is a non-nullable enum, so it is always sent, with no null check. A caller
            // that passes the enum's default value still filters on that status. It does not get
            // unfiltered results.
            request_.AddQueryParameter("Status", ApiClient.ParameterToString(status));

            // For nullable flags, false is a real filter and is sent. Only null leaves the flag
            // out.
            if (isInProgress != null)
            {
                request_.AddQueryParameter("IsInProgress", ApiClient.ParameterToString(isInProgress));
            }

            if (seriesTimerId != null)
            {
                request_.AddQueryParameter("SeriesTimerId", ApiClient.ParameterToString(seriesTimerId));
            }

            if (artistType != null)
            {
                request_.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType));
            }

            if (maxOfficialRating != null)
            {
                request_.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating));
            }

            if (hasThemeSong != null)
            {
                request_.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong));
            }

            if (hasThemeVideo != null)
            {
                request_.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo));
            }

            if (hasSubtitles != null)
            {
                request_.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles));
            }

            if (hasSpecialFeature != null)
            {
                request_.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature));
            }

            if (hasTrailer != null)
            {
                request_.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer));
            }

            if (adjacentTo != null)
            {
                request_.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo));
            }

            if (minIndexNumber != null)
            {
                request_.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber));
            }

            if (minStartDate != null)
            {
                request_.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate));
            }

            if (maxStartDate != null)
            {
                request_.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate));
            }

            if (minEndDate != null)
            {
                request_.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate));
            }

            if (maxEndDate != null)
            {
                request_.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate));
            }

            if (minPlayers != null)
            {
                request_.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers));
            }

            if (maxPlayers != null)
            {
                request_.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers));
            }

            if (parentIndexNumber != null)
            {
                request_.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber));
            }

            if (hasParentalRating != null)
            {
                request_.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating));
            }

            if (isHD != null)
            {
                request_.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD));
            }

            if (isUnaired != null)
            {
                request_.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired));
            }

            if (minCommunityRating != null)
            {
                request_.AddQueryParameter("MinCommunityRating", ApiClient.ParameterToString(minCommunityRating));
            }

            if (minCriticRating != null)
            {
                request_.AddQueryParameter("MinCriticRating", ApiClient.ParameterToString(minCriticRating));
            }

            if (airedDuringSeason != null)
            {
                request_.AddQueryParameter("AiredDuringSeason", ApiClient.ParameterToString(airedDuringSeason));
            }

            if (minPremiereDate != null)
            {
                request_.AddQueryParameter("MinPremiereDate", ApiClient.ParameterToString(minPremiereDate));
            }

            if (minDateLastSaved != null)
            {
                request_.AddQueryParameter("MinDateLastSaved", ApiClient.ParameterToString(minDateLastSaved));
            }

            if (minDateLastSavedForUser != null)
            {
                request_.AddQueryParameter("MinDateLastSavedForUser", ApiClient.ParameterToString(minDateLastSavedForUser));
            }

            if (maxPremiereDate != null)
            {
                request_.AddQueryParameter("MaxPremiereDate", ApiClient.ParameterToString(maxPremiereDate));
            }

            if (hasOverview != null)
            {
                request_.AddQueryParameter("HasOverview", ApiClient.ParameterToString(hasOverview));
            }

            if (hasImdbId != null)
            {
                request_.AddQueryParameter("HasImdbId", ApiClient.ParameterToString(hasImdbId));
            }

            if (hasTmdbId != null)
            {
                request_.AddQueryParameter("HasTmdbId", ApiClient.ParameterToString(hasTmdbId));
            }

            if (hasTvdbId != null)
            {
                request_.AddQueryParameter("HasTvdbId", ApiClient.ParameterToString(hasTvdbId));
            }

            if (excludeItemIds != null)
            {
                request_.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds));
            }

            // StartIndex and Limit page the results together. For example, StartIndex 20 with
            // Limit 10 asks for records 20 through 29.
            if (startIndex != null)
            {
                request_.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex));
            }

            if (limit != null)
            {
                request_.AddQueryParameter("Limit", ApiClient.ParameterToString(limit));
            }

            if (recursive != null)
            {
                request_.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive));
            }

            if (searchTerm != null)
            {
                request_.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm));
            }

            if (sortOrder != null)
            {
                request_.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder));
            }

            if (parentId != null)
            {
                request_.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId));
            }

            if (fields != null)
            {
                request_.AddQueryParameter("Fields", ApiClient.ParameterToString(fields));
            }

            if (excludeItemTypes != null)
            {
                request_.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes));
            }

            if (includeItemTypes != null)
            {
                request_.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes));
            }

            if (anyProviderIdEquals != null)
            {
                request_.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals));
            }

            if (filters != null)
            {
                request_.AddQueryParameter("Filters", ApiClient.ParameterToString(filters));
            }

            if (isFavorite != null)
            {
                request_.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite));
            }

            if (isMovie != null)
            {
                request_.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie));
            }

            if (isSeries != null)
            {
                request_.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries));
            }

            if (isFolder != null)
            {
                request_.AddQueryParameter("IsFolder", ApiClient.ParameterToString(isFolder));
            }

            if (isNews != null)
            {
                request_.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews));
            }

            if (isKids != null)
            {
                request_.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids));
            }

            if (isSports != null)
            {
                request_.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports));
            }

            if (isNew != null)
            {
                request_.AddQueryParameter("IsNew", ApiClient.ParameterToString(isNew));
            }

            if (isPremiere != null)
            {
                request_.AddQueryParameter("IsPremiere", ApiClient.ParameterToString(isPremiere));
            }

            if (isNewOrPremiere != null)
            {
                request_.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere));
            }

            if (isRepeat != null)
            {
                request_.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat));
            }

            if (projectToMedia != null)
            {
                request_.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia));
            }

            if (mediaTypes != null)
            {
                request_.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes));
            }

            if (imageTypes != null)
            {
                request_.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes));
            }

            if (sortBy != null)
            {
                request_.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy));
            }

            if (isPlayed != null)
            {
                request_.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed));
            }

            if (genres != null)
            {
                request_.AddQueryParameter("Genres", ApiClient.ParameterToString(genres));
            }

            if (officialRatings != null)
            {
                request_.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings));
            }

            if (tags != null)
            {
                request_.AddQueryParameter("Tags", ApiClient.ParameterToString(tags));
            }

            if (excludeTags != null)
            {
                request_.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags));
            }

            if (years != null)
            {
                request_.AddQueryParameter("Years", ApiClient.ParameterToString(years));
            }

            if (enableImages != null)
            {
                request_.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages));
            }

            if (enableUserData != null)
            {
                request_.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData));
            }

            if (imageTypeLimit != null)
            {
                request_.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit));
            }

            if (enableImageTypes != null)
            {
                request_.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes));
            }

            if (person != null)
            {
                request_.AddQueryParameter("Person", ApiClient.ParameterToString(person));
            }

            if (personIds != null)
            {
                request_.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds));
            }

            if (personTypes != null)
            {
                request_.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes));
            }

            // List-valued filters are sent as one value, exactly as passed. The caller must join
            // the items with the delimiter the parameter doc names: pipes for studios and artists,
            // commas for most others.
            if (studios != null)
            {
                request_.AddQueryParameter("Studios", ApiClient.ParameterToString(studios));
            }

            if (studioIds != null)
            {
                request_.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds));
            }

            if (artists != null)
            {
                request_.AddQueryParameter("Artists", ApiClient.ParameterToString(artists));
            }

            if (artistIds != null)
            {
                request_.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds));
            }

            if (albums != null)
            {
                request_.AddQueryParameter("Albums", ApiClient.ParameterToString(albums));
            }

            if (ids != null)
            {
                request_.AddQueryParameter("Ids", ApiClient.ParameterToString(ids));
            }

            if (videoTypes != null)
            {
                request_.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes));
            }

            if (containers != null)
            {
                request_.AddQueryParameter("Containers", ApiClient.ParameterToString(containers));
            }

            if (audioCodecs != null)
            {
                request_.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs));
            }

            if (audioLayouts != null)
            {
                request_.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts));
            }

            if (videoCodecs != null)
            {
                request_.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs));
            }

            if (extendedVideoTypes != null)
            {
                request_.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes));
            }

            if (subtitleCodecs != null)
            {
                request_.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs));
            }

            if (path != null)
            {
                request_.AddQueryParameter("Path", ApiClient.ParameterToString(path));
            }

            if (userId != null)
            {
                request_.AddQueryParameter("UserId", ApiClient.ParameterToString(userId));
            }

            if (minOfficialRating != null)
            {
                request_.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating));
            }

            if (isLocked != null)
            {
                request_.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked));
            }

            if (isPlaceHolder != null)
            {
                request_.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder));
            }

            if (hasOfficialRating != null)
            {
                request_.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating));
            }

            if (groupItemsIntoCollections != null)
            {
                request_.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections));
            }

            if (is3D != null)
            {
                request_.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D));
            }

            if (seriesStatus != null)
            {
                request_.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus));
            }

            if (nameStartsWithOrGreater != null)
            {
                request_.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater));
            }

            if (artistStartsWithOrGreater != null)
            {
                request_.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater));
            }

            if (albumArtistStartsWithOrGreater != null)
            {
                request_.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater));
            }

            if (nameStartsWith != null)
            {
                request_.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith));
            }

            if (nameLessThan != null)
            {
                // The response is deserialized as object, so callers get untyped data for
                // recordings, unlike the typed single-item call.
                request_.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan));
            }

            
            // make the HTTP request
            
            return await ApiClient.RestClient.ExecuteAsync<object>(request_).ConfigureAwait(false);

        }
        /// <summary>
        /// Gets a live tv recording
        /// </summary>
        /// <param name="id">Recording id </param>
        /// <param name="userId">Optional. Attach user data. (optional)</param>
        /// <returns>Task of RestResponse&lt;BaseItemDto&gt;</returns>
        public async Task<RestResponse<BaseItemDto>> GetLivetvRecordingsById (string id, string userId)
        {
            
    
            // verify the required parameter 'id' is set
            if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->GetLivetvRecordingsById");
            
            // The {Id} placeholder must match the name of the UrlSegment parameter added below, or
            // the segment is left unfilled.
            var path_ = "/LiveTv/Recordings/{Id}";
    
            var request_ = new RestRequest(path_, Method.Get);

            // The id travels in the path, not the query. userId goes in the query only when it is
            // given.
            if (id != null) request_.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (userId != null)
            {
                request_.AddQueryParameter("UserId", ApiClient.ParameterToString(userId));
            }

            
            // make the HTTP request
            
            return await ApiClient.RestClient.ExecuteAsync<BaseItemDto>(request_).ConfigureAwait(false);

        }
        /// <summary>
        /// Get recording folders
        /// </summary>
        /// <param name="userId">User Id (optional)</param>
        /// <param name="fields">Optional. Specify additional fields of information to return in the output. This allows multiple, comma delimeted. Options: Budget, Chapters, DateCreated, Genres, HomePageUrl, IndexOptions, MediaStreams, Overview, ParentId, Path, People, ProviderIds, PrimaryImageAspectRatio, Revenue, SortName, Studios, Taglines (optional)</param>
        /// <param name="enableImages">Optional, include image information in output (optional)</param>
        /// <param name="imageTypeLimit">Optional, the max number of images to return, per image type (optional)</param>
        /// <param name="enableImageTypes">Optional. The image types to include in the output. (optional)</param>
        /// <param name="enableUserData">Optional, include user data (optional)</param>
        /// <returns>Task of RestResponse&lt;List&lt;BaseItemDto&gt;&gt;</returns>
        public async Task<RestResponse<List<BaseItemDto>>> GetLivetvRecordingsFolders (string userId, string fields, Nullable<bool> enableImages, Nullable<int> imageTypeLimit, string enableImageTypes, Nullable<bool> enableUserData)
        {
            
            // This call returns a plain list, not a paged query result, so there is no total
            // count.
            var path_ = "/LiveTv/Recordings/Folders";
    

            var request_ = new RestRequest(path_, Method.Get);

            if (userId != null)
            {
                request_.AddQueryParameter("UserId", ApiClient.ParameterToString(userId));
            }

            if (fields != null)
            {
                request_.AddQueryParameter("Fields", ApiClient.ParameterToString(fields));
            }

            if (enableImages != null)
            {
                request_.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages));
            }

            if (imageTypeLimit != null)
            {
                request_.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit));
            }

            if (enableImageTypes != null)
            {
                request_.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes));
            }

            if (enableUserData != null)
            {
                request_.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData));
            }

            
            // make the HTTP request
            
            return await ApiClient.RestClient.ExecuteAsync<List<BaseItemDto>>(request_).ConfigureAwait(false);

        }
        /// <summary>
        /// Get recording groups
        /// </summary>
        /// <returns>Task of RestResponse&lt;QueryResultBaseItemDto&gt;</returns>
        public async Task<RestResponse<QueryResultBaseItemDto>> GetLivetvRecordingsGroups ()
        {
            
            // This call takes no filters, so every call builds the same request.
            var path_ = "/LiveTv/Recordings/Groups";
    

            var request_ = new RestRequest(path_, Method.Get);

            
            // make the HTTP request
            
            return await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(request_).ConfigureAwait(false);

        }
        /// <summary>
        /// Get recording series
        /// </summary>
        /// <returns>Task of RestResponse&lt;QueryResultBaseItemDto&gt;</returns>
        public async Task<RestResponse<QueryResultBaseItemDto>> GetLivetvRecordingsSeries ()
        {
            
            // This call takes no filters, so every call builds the same request.
            var path_ = "/LiveTv/Recordings/Series";
    

            var request_ = new RestRequest(path_, Method.Get);

            
            // make the HTTP request
            
            return await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(request_).ConfigureAwait(false);

        }
        /// <summary>
        /// Gets live tv series timers
        /// </summary>
        /// <param name="sortBy">Optional. Sort by SortName or Priority (optional)</param>
        /// <param name="sortOrder">Sort Order - Ascending,Descending (optional)</param>
        /// <param name="startIndex">Optional. The record index to start at. All items with a lower index will be dropped from the results. (optional)</param>
        /// <param name="limit">Optional. The maximum number of records to return (optional)</param>
        /// <returns>Task of RestResponse&lt;QueryResultLiveTvSeriesTimerInfoDto&gt;</returns>
        public async Task<RestResponse<QueryResultLiveTvSeriesTimerInfoDto>> GetLivetvSeriestimers (string sortBy, SortOrder sortOrder, Nullable<int> startIndex, Nullable<int> limit)
        {
            
            var path_ = "/LiveTv/SeriesTimers";
    

            var request_ = new RestRequest(path_, Method.Get);

            if (sortBy != null)
            {
                request_.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy));
            }

            // SortOrder is a non-nullable enum, so it is always sent, even when sortBy is null.
            request_.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder));

            if (startIndex != null)
            {
                request_.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex));
            }

            if (limit != null)
            {
                request_.AddQueryParameter("Limit", ApiClient.ParameterToString(limit));
            }

            
            // make the HTTP request
            
            return await ApiClient.RestClient.ExecuteAsync<QueryResultLiveTvSeriesTimerInfoDto>(request_).ConfigureAwait(false);

        }
        /// <summary>
        /// Gets a live tv series timer
        /// </summary>
        /// <param name="id">Timer Id </param>
        /// <returns>Task of RestResponse&lt;LiveTvSeriesTimerInfoDto&gt;</returns>
        public async Task<RestResponse<LiveTvSeriesTimerInfoDto>> GetLivetvSeriestimersById (string id)
        {
            
    
            // verify the required parameter 'id' is set
            if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->GetLivetvSeriestimersById");
            
            var path_ = "/LiveTv/SeriesTimers/{Id}";
    
            var request_ = new RestRequest(path_, Method.Get);

            // The name "Id" must match the {Id} placeholder in the path above.
            if (id != null) request_.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter

            
            // make the HTTP request
            
            return await ApiClient.RestClient.ExecuteAsync<LiveTvSeriesTimerInfoDto>(request_).ConfigureAwait(false);

        }
        /// <summary>
        /// Gets scheduled live tv timers
        /// </summary>
        /// <param name="channelId">Optional. Filter by channel id. (optional)</param>
        /// <param name="seriesTimerId">Optional. Filter by timers belonging to a series timer. (optional)</param>
        /// <returns>Task of RestResponse&lt;QueryResultLiveTvTimerInfoDto&gt;</returns>
        public async Task<RestResponse<QueryResultLiveTvTimerInfoDto>> GetLivetvTimers (string channelId, string seriesTimerId)
        {
            
            var path_ = "/LiveTv/Timers";
    

            var request_ = new RestRequest(path_, Method.Get);

            // Both filters are optional. Passing neither asks for all scheduled timers.
            if (channelId != null)
            {
                request_.AddQueryParameter("ChannelId", ApiClient.ParameterToString(channelId));
            }

            if (seriesTimerId != null)
            {
                request_.AddQueryParameter("SeriesTimerId", ApiClient.ParameterToString(seriesTimerId));
            }

            
            // make the HTTP request
            
            return await ApiClient.RestClient.ExecuteAsync<QueryResultLiveTvTimerInfoDto>(request_).ConfigureAwait(false);

        }
        /// <summary>
        /// Gets a timer
        /// </summary>
        /// <param name="id">Timer Id </param>
        /// <returns>Task of RestResponse&lt;LiveTvTimerInfoDto&gt;</returns>
        public async Task<RestResponse<LiveTvTimerInfoDto>> GetLivetvTimersById (string id)
        {
            
    
            // verify the required parameter 'id' is set
            if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->GetLivetvTimersById");
            
            var path_ = "/LiveTv/Timers/{Id}";
    
            var request_ = new RestRequest(path_, Method.Get);

            // The name "Id" must match the {Id} placeholder in the path above.
            if (id != null) request_.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter

            
            // make the HTTP request
            
            return await ApiClient.RestClient.ExecuteAsync<LiveTvTimerInfoDto>(request_).ConfigureAwait(false);

        }
    }
}

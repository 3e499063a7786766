using System;
using System.Linq;
using System.Threading.Tasks;
using Emby.ApiClient.Model;
using Emby.ApiClient.Client;
using RestSharp;

namespace Emby.ApiClient.Api
{
  /// <summary>
  /// Represents a collection of functions to interact with the API endpoints
  /// </summary>
  public partial class LiveTvServiceApi : IApiAccessor
  {

    /// <param name="channelIds">Filter by channels that belong to a given channel. The channel type must be provided. (optional)</param>
    /// <param name="artistType">Optional filter by artist type. Allows multiple, comma delimited. (optional)</param>
    /// <param name="maxOfficialRating">Optional filter by maximum official rating (PG, PG-13, TV-MA, etc). (optional)</param>
    /// <param name="hasThemeSong">Optional filter by items with theme songs. (optional)</param>
    /// <param name="hasThemeVideo">Optional filter by items with theme videos. (optional)</param>
    /// <param name="hasSubtitles">Optional filter by items with subtitles. (optional)</param>
    /// <param name="hasSpecialFeature">Optional filter by items with special features. (optional)</param>
    /// <param name="hasTrailer">Optional filter by items with trailers. (optional)</param>
    /// <param name="adjacentTo">Optional. Return items that are siblings of a supplied item. (optional)</param>
    /// <param name="minIndexNumber">Optional filter by minimum index number. (optional)</param>
    /// <param name="minStartDate">Optional. The minimum premiere start date. Optional. The minimum premiere start date. Expected format: yyyy-MM-dd (optional)</param>
    /// <param name="maxStartDate">Optional. The maximum premiere start date. Optional. The maximum premiere start date. Expected format: yyyy-MM-dd (optional)</param>
    /// <param name="minEndDate">Optional. The minimum premiere end date. Optional. The minimum premiere end date. Expected format: yyyy-MM-dd (optional)</param>
    /// <param name="maxEndDate">Optional. The maximum premiere end date. Optional. The maximum premiere end date. Expected format: yyyy-MM-dd (optional)</param>
    /// <param name="minPlayers">The minPlayers.</param>
    /// <param name="maxPlayers">The maxPlayers.</param>
    /// <param name="parentIndexNumber">Optional filter by parent index number. (optional)</param>
    /// <param name="hasParentalRating">Optional filter by items that have or do not have a parental rating. (optional)</param>
    /// <param name="isHD">Optional filter by items that are HD or not. (optional)</param>
    /// <param name="isUnaired">X. (optional)</param>
    /// <param name="minCommunityRating">Optional filter by minimum community rating. (optional)</param>
    /// <param name="minCriticRating">Optional filter by minimum critic rating. (optional)</param>
    /// <param name="airedDuringSeason">Gets all episodes that aired after season starts, all episodes that aired before season ends, and all episodes within the season. (optional)</param>
    /// <param name="minPremiereDate">Deprecated. (optional)</param>
    /// <param name="minDateLastSaved">Optional filter by items that were sycned since a date (The minimum DateLastSaved). Expected format: yyyy-MM-ddTHH:mm:ssZ. (optional)</param>
    /// <param name="minDateLastSavedForUser">Optional filter by items that were sycned since a date (The minimum DateLastSavedForUser). Expected format: yyyy-MM-ddTHH:mm:ssZ. (optional)</param>
    /// <param name="maxPremiereDate">Optional. The maximum premiere date. Format = ISO. (optional)</param>
    /// <param name="hasOverview">Optional filter by items that have an overview. (optional)</param>
    /// <param name="hasImdbId">Optional filter by items that have an imdb id or not. (optional)</param>
    /// <param name="hasTmdbId">Optional filter by items that have a tmdb id or not. (optional)</param>
    /// <param name="hasTvdbId">Optional filter by items that have a tvdb id or not. (optional)</param>
    /// <param name="excludeItemIds">Optional.  (optional)</param>
    /// <param name="startIndex">Optional. The record index to start at. All items with a lower index will be dropped from the results. (optional)</param>
    /// <param name="limit">Optional. The maximum number of records to return. (optional)</param>
    /// <param name="recursive">When searching within folders, this determines whether or not the search will be recursive. true/false. (optional)</param>
    /// <param name="searchTerm">Optional. Filter based on a search term. (optional)</param>
    /// <param name="sortOrder">Optional. The sort order. Can be Ascending or Descending. (optional)</param>
    /// <param name="parentId">Specify this to localize the search to a specific item or folder. Omit to use the root. (optional)</param>
    /// <param name="fields">Optional. Specify additional fields of information to return in the output. This allows multiple, comma delimited. Options: Budget, Chapters, DateCreated, Genres, HomePageUrl, IndexOptions, MediaStreams, Overview, ParentId, Path, People, ProviderIds, PrimaryImageAspectRatio, Revenue, SortName, Studios, Taglines (optional)</param>
    /// <param name="excludeItemTypes">Optional. If specified, results will be filtered out based on item type. This allows multiple, comma delimited. (optional)</param>
    /// <param name="includeItemTypes">Optional. If specified, results will be filtered based on item type. This allows multiple, comma delimited. (optional)</param>
    /// <param name="anyProviderIdEquals">Optional filter, based on a provider id that matches exactly. (optional)</param>
    /// <param name="filters">Optional. Specify additional filters to apply. This allows multiple, comma delimited. Options: IsFavoriteOrLiked, Likes, Dislikes, IsFavorite, IsResumable, IsPlayed, IsUnplayed (optional)</param>
    /// <param name="isFavorite">Optional filter by items that are marked as favorite, or not. (optional)</param>
    /// <param name="isMovie">Optional filter for live tv movies. (optional)</param>
    /// <param name="isSeries">Optional filter for live tv series. (optional)</param>
    /// <param name="isFolder">Optional filter for live tv movies. (optional)</param>
    /// <param name="isNews">Optional filter for live tv news. (optional)</param>
    /// <param name="isKids">Optional filter for live tv Kids. (optional)</param>
    /// <param name="isSports">Optional filter for live tv sports. (optional)</param>
    /// <param name="isNew">Optional filter for live tv programs. (optional)</param>
    /// <param name="isPremiere">Optional filter for live tv premiers. (optional)</param>
    /// <param name="isNewOrPremiere">Optional filter for live tv new or premiers. (optional)</param>
    /// <param name="isRepeat">Optional filter for live tv repeats. (optional)</param>
    /// <param name="projectToMedia">.. (optional)</param>
    /// <param name="mediaTypes">Optional. Filter by MediaType. Allows multiple, comma delimited. (optional)</param>
    /// <param name="imageTypes">Optional. If specified, results will be filtered based on those containing image types. This allows multiple, comma delimited. (optional)</param>
    /// <param name="sortBy">Optional. Specify one or more sort orders, comma delimited. Options: Album, AlbumArtist, Artist, Budget, CommunityRating, CriticRating, DateCreated, DatePlayed, PlayCount, PremiereDate, ProductionYear, SortName, Random, Revenue, Runtime (optional)</param>
    /// <param name="isPlayed">Optional filter by items that are played, or not. (optional)</param>
    /// <param name="genres">Optional. If specified, results will be filtered based on genre. This allows multiple, comma delimited. (optional)</param>
    /// <param name="officialRatings">Optional. If specified, results will be filtered based on OfficialRating. This allows multiple, pipe delimited. (optional)</param>
    /// <param name="tags">Optional. If specified, results will be filtered based on tag. This allows multiple, pipe delimited. (optional)</param>
    /// <param name="excludeTags">Optional. If specified, results will be filtered based on tags excluded. This allows multiple, pipe delimited. (optional)</param>
    /// <param name="years">Optional. If specified, results will be filtered based on production year. This allows multiple, comma delimited. (optional)</param>
    /// <param name="enableImages">Optional. Include image information in output (optional)</param>
    /// <param name="enableUserData">Optional. Include user data (optional)</param>
    /// <param name="imageTypeLimit">Optional. The max number of images to return, per image type (optional)</param>
    /// <param name="enableImageTypes">Optional. The image types to include in the output. (optional)</param>
    /// <param name="person">Optional. If specified, results will be filtered to include only those containing the specified person. (optional)</param>
    /// <param name="personIds">Optional. If specified, results will be filtered to include only those containing the specified person id. (optional)</param>
    /// <param name="personTypes">Optional. If specified, results will be filtered to include only those containing the specified person and PersonType. Allows multiple, comma-delimited. (optional)</param>
    /// <param name="studios">Optional. If specified, results will be filtered based on studio. This allows multiple, pipe delimited. (optional)</param>
    /// <param name="studioIds">Optional. If specified, result will be filtered based on studio ids. This allows multiple, pipe delimited. (optional)</param>
    /// <param name="artists">Optional. If specified, results will be filtered based on artists. This allows multiple, pipe delimited. (optional)</param>
    /// <param name="artistIds">Optional. If specified, results will be filtered based on artist id. This allows multiple, pipe delimited. (optional)</param>
    /// <param name="albums">Optional. If specified, results will be filtered based on album. This allows multiple, pipe delimited. (optional)</param>
    /// <param name="ids">Optional. If specified, result will be filtered based on item ids. This allows multiple, pipe delimited. (optional)</param>
    /// <param name="videoTypes">Optional filter by VideoType (videofile, dvd, bluray, iso, etc). (optional)</param>
    /// <param name="containers">Optional filter by Container. (optional)</param>
    /// <param name="audioCodecs">Optional filter by AudioCodec. (optional)</param>
    /// <param name="audioLayouts">Optional filter by AudioLayout. (optional)</param>
    /// <param name="videoCodecs">Optional filter by VideoCodec. (optional)</param>
    /// <param name="extendedVideoTypes">Optional filter by ExtendedVideoType (none, bd50, bd25, uhd). (optional)</param>
    /// <param name="subtitleCodecs">Optional filter by SubtitleCodec. (optional)</param>
    /// <param name="path">Optional filter by Path. (optional)</param>
    /// <param name="userId">Optional. Filter by user id (optional)</param>
    /// <param name="minOfficialRating">Optional filter by minimum official rating (PG, PG-13, TV-MA, etc). (optional)</param>
    /// <param name="isLocked">Optional filter by items that are locked. (optional)</param>
    /// <param name="isPlaceHolder">Optional filter by items that are placeholders (optional)</param>
    /// <param name="hasOfficialRating">Optional filter by items that have official ratings. (optional)</param>
    /// <param name="groupItemsIntoCollections">Whether or not to hide items behind their boxsets. (optional)</param>
    /// <param name="is3D">Optional filter by items that are 3D, or not. (optional)</param>
    /// <param name="seriesStatus">Optional filter by Series Status. Allows multiple, comma delimited. (optional)</param>
    /// <param name="nameStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string. (optional)</param>
    /// <param name="artistStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string. (optional)</param>
    /// <param name="albumArtistStartsWithOrGreater">Optional filter by items whose name is sorted equally or greater than a given input string. (optional)</param>
    /// <param name="nameStartsWith">Optional filter by items whose name is sorted equally than a given input string. (optional)</param>
    /// <param name="nameLessThan">Optional filter by items whose name is equally or lesser than a given input string. (optional)</param>
    public async Task<RestResponse<object>> GetLivetvPrograms (string channelIds, string artistType, string maxOfficialRating, bool? hasThemeSong, bool? hasThemeVideo, bool? hasSubtitles, bool? hasSpecialFeature, bool? hasTrailer, string adjacentTo, int? minIndexNumber, string minStartDate, string maxStartDate, string minEndDate, string maxEndDate, int? minPlayers, int? maxPlayers, int? parentIndexNumber, bool? hasParentalRating, bool? isHD, bool? isUnaired, double? minCommunityRating, double? minCriticRating, int? airedDuringSeason, string minPremiereDate, string minDateLastSaved, string minDateLastSavedForUser, string maxPremiereDate, bool? hasOverview, bool? hasImdbId, bool? hasTmdbId, bool? hasTvdbId, string excludeItemIds, int? startIndex, int? limit, bool? recursive, string searchTerm, string sortOrder, string parentId, string fields, string excludeItemTypes, string includeItemTypes, string anyProviderIdEquals, string filters, bool? isFavorite, bool? isMovie, bool? isSeries, bool? isFolder, bool? isNews, bool? isKids, bool? isSports, bool? isNew, bool? isPremiere, bool? isNewOrPremiere, bool? isRepeat, bool? projectToMedia, string mediaTypes, string imageTypes, string sortBy, bool? isPlayed, string genres, string officialRatings, string tags, string excludeTags, string years, bool? enableImages, bool? enableUserData, int? imageTypeLimit, string enableImageTypes, string person, string personIds, string personTypes, string studios, string studioIds, string artists, string artistIds, string albums, string ids, string videoTypes, string containers, string audioCodecs, string audioLayouts, string videoCodecs, string extendedVideoTypes, string subtitleCodecs, string path, string userId, string minOfficialRating, bool? isLocked, bool? isPlaceHolder, bool? hasOfficialRating, bool? groupItemsIntoCollections, bool? is3D, string seriesStatus, string nameStartsWithOrGreater, string artistStartsWithOrGreater, string albumArtistStartsWithOrGreater, string nameStartsWith, string nameLessThan)
    {
      // Every filter below follows one rule: a null argument adds nothing to the query, so the
      // server applies its own default for that name. An empty string is not null and is sent as a
      // present but empty value, which is a different request from omitting it. Each name is added
      // at most once per request, so no key is ever duplicated. The first argument of each call is
      // the wire name the server matches on. Renaming a C# parameter leaves the request unchanged,
      // but altering that string silently drops the filter.
      var request = new RestRequest("/LiveTv/Programs", Method.Get);
      // Delimited lists such as this one are passed through as a single string. Joining values and
      // choosing comma or pipe is left to the caller, and RestSharp URL-encodes the whole value,
      // including any delimiters.
      if (channelIds != null) request.AddQueryParameter("ChannelIds", ApiClient.ParameterToString(channelIds)); // query parameter
      if (artistType != null) request.AddQueryParameter("ArtistType", ApiClient.ParameterToString(artistType)); // query parameter
      if (maxOfficialRating != null) request.AddQueryParameter("MaxOfficialRating", ApiClient.ParameterToString(maxOfficialRating)); // query parameter
      // For nullable flags there are three states. Null sends nothing and so applies no filter,
      // true asks for items with the property, and false asks for items without it. False is an
      // explicit filter, not the same as leaving the flag out.
      if (hasThemeSong != null) request.AddQueryParameter("HasThemeSong", ApiClient.ParameterToString(hasThemeSong)); // query parameter
      if (hasThemeVideo != null) request.AddQueryParameter("HasThemeVideo", ApiClient.ParameterToString(hasThemeVideo)); // query parameter
      if (hasSubtitles != null) request.AddQueryParameter("HasSubtitles", ApiClient.ParameterToString(hasSubtitles)); // query parameter
      if (hasSpecialFeature != null) request.AddQueryParameter("HasSpecialFeature", ApiClient.ParameterToString(hasSpecialFeature)); // query parameter
      if (hasTrailer != null) request.AddQueryParameter("HasTrailer", ApiClient.ParameterToString(hasTrailer)); // query parameter
      if (adjacentTo != null) request.AddQueryParameter("AdjacentTo", ApiClient.ParameterToString(adjacentTo)); // query parameter
      if (minIndexNumber != null) request.AddQueryParameter("MinIndexNumber", ApiClient.ParameterToString(minIndexNumber)); // query parameter
      // Date bounds are plain strings and are not parsed or validated here. A value in the wrong
      // format, for example 2020/01/31 instead of the expected yyyy-MM-dd, reaches the server
      // unchanged.
      if (minStartDate != null) request.AddQueryParameter("MinStartDate", ApiClient.ParameterToString(minStartDate)); // query parameter
      if (maxStartDate != null) request.AddQueryParameter("MaxStartDate", ApiClient.ParameterToString(maxStartDate)); // query parameter
      if (minEndDate != null) request.AddQueryParameter("MinEndDate", ApiClient.ParameterToString(minEndDate)); // query parameter
      if (maxEndDate != null) request.AddQueryParameter("MaxEndDate", ApiClient.ParameterToString(maxEndDate)); // query parameter
      if (minPlayers != null) request.AddQueryParameter("MinPlayers", ApiClient.ParameterToString(minPlayers)); // query parameter
      if (maxPlayers != null) request.AddQueryParameter("MaxPlayers", ApiClient.ParameterToString(maxPlayers)); // query parameter
      if (parentIndexNumber != null) request.AddQueryParameter("ParentIndexNumber", ApiClient.ParameterToString(parentIndexNumber)); // query parameter
      if (hasParentalRating != null) request.AddQueryParameter("HasParentalRating", ApiClient.ParameterToString(hasParentalRating)); // query parameter
      if (isHD != null) request.AddQueryParameter("IsHD", ApiClient.ParameterToString(isHD)); // query parameter
      if (isUnaired != null) request.AddQueryParameter("IsUnaired", ApiClient.ParameterToString(isUnaired)); // query parameter
      // Ratings are doubles. The text sent is whatever ParameterToString produces for the number,
      // so the formatting of a fractional value such as 7.5 depends on that conversion.
      if (minCommunityRating != null) request.AddQueryParameter("MinCommunityRating", ApiClient.ParameterToString(minCommunityRating)); // query parameter
      if (minCriticRating != null) request.AddQueryParameter("MinCriticRating", ApiClient.ParameterToString(minCriticRating)); // query parameter
      if (airedDuringSeason != null) request.AddQueryParameter("AiredDuringSeason", ApiClient.ParameterToString(airedDuringSeason)); // query parameter
      if (minPremiereDate != null) request.AddQueryParameter("MinPremiereDate", ApiClient.ParameterToString(minPremiereDate)); // query parameter
      // Expected as a full UTC timestamp in the yyyy-MM-ddTHH:mm:ssZ form, unlike the date-only
      // bounds above. The string is forwarded without checking.
      if (minDateLastSaved != null) request.AddQueryParameter("MinDateLastSaved", ApiClient.ParameterToString(minDateLastSaved)); // query parameter
      if (minDateLastSavedForUser != null) request.AddQueryParameter("MinDateLastSavedForUser", ApiClient.ParameterToString(minDateLastSavedForUser)); // query parameter
      if (maxPremiereDate != null) request.AddQueryParameter("MaxPremiereDate", ApiClient.ParameterToString(maxPremiereDate)); // query parameter
      if (hasOverview != null) request.AddQueryParameter("HasOverview", ApiClient.ParameterToString(hasOverview)); // query parameter
      if (hasImdbId != null) request.AddQueryParameter("HasImdbId", ApiClient.ParameterToString(hasImdbId)); // query parameter
      if (hasTmdbId != null) request.AddQueryParameter("HasTmdbId", ApiClient.ParameterToString(hasTmdbId)); // query parameter
      if (hasTvdbId != null) request.AddQueryParameter("HasTvdbId", ApiClient.ParameterToString(hasTvdbId)); // query parameter
      if (excludeItemIds != null) request.AddQueryParameter("ExcludeItemIds", ApiClient.ParameterToString(excludeItemIds)); // query parameter
      // Paging pairs this with Limit. For example, startIndex 40 with limit 20 asks for the window
      // of records numbered 40 to 59. Omitting startIndex leaves the start to the server.
      if (startIndex != null) request.AddQueryParameter("StartIndex", ApiClient.ParameterToString(startIndex)); // query parameter
      // A null limit omits the cap entirely and lets the server decide how many records to return.
      // Zero or negative values are not rejected here and are sent as given.
      if (limit != null) request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
      if (recursive != null) request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive)); // query parameter
      if (searchTerm != null) request.AddQueryParameter("SearchTerm", ApiClient.ParameterToString(searchTerm)); // query parameter
      if (sortOrder != null) request.AddQueryParameter("SortOrder", ApiClient.ParameterToString(sortOrder)); // query parameter
      if (parentId != null) request.AddQueryParameter("ParentId", ApiClient.ParameterToString(parentId)); // query parameter
      // The field names are forwarded verbatim and comma delimited. An unrecognised name is not
      // detected on this side.
      if (fields != null) request.AddQueryParameter("Fields", ApiClient.ParameterToString(fields)); // query parameter
      if (excludeItemTypes != null) request.AddQueryParameter("ExcludeItemTypes", ApiClient.ParameterToString(excludeItemTypes)); // query parameter
      if (includeItemTypes != null) request.AddQueryParameter("IncludeItemTypes", ApiClient.ParameterToString(includeItemTypes)); // query parameter
      if (anyProviderIdEquals != null) request.AddQueryParameter("AnyProviderIdEquals", ApiClient.ParameterToString(anyProviderIdEquals)); // query parameter
      // Takes one comma-delimited string rather than a collection, so combining several filters is
      // the caller's job. Example: "IsFavorite,IsUnplayed".
      if (filters != null) request.AddQueryParameter("Filters", ApiClient.ParameterToString(filters)); // query parameter
      if (isFavorite != null) request.AddQueryParameter("IsFavorite", ApiClient.ParameterToString(isFavorite)); // query parameter
      if (isMovie != null) request.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie)); // query parameter
      if (isSeries != null) request.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries)); // query parameter
      if (isFolder != null) request.AddQueryParameter("IsFolder", ApiClient.ParameterToString(isFolder)); // query parameter
      if (isNews != null) request.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews)); // query parameter
      if (isKids != null) request.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids)); // query parameter
      if (isSports != null) request.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports)); // query parameter
      if (isNew != null) request.AddQueryParameter("IsNew", ApiClient.ParameterToString(isNew)); // query parameter
      if (isPremiere != null) request.AddQueryParameter("IsPremiere", ApiClient.ParameterToString(isPremiere)); // query parameter
      if (isNewOrPremiere != null) request.AddQueryParameter("IsNewOrPremiere", ApiClient.ParameterToString(isNewOrPremiere)); // query parameter
      if (isRepeat != null) request.AddQueryParameter("IsRepeat", ApiClient.ParameterToString(isRepeat)); // query parameter
      if (projectToMedia != null) request.AddQueryParameter("ProjectToMedia", ApiClient.ParameterToString(projectToMedia)); // query parameter
      if (mediaTypes != null) request.AddQueryParameter("MediaTypes", ApiClient.ParameterToString(mediaTypes)); // query parameter
      if (imageTypes != null) request.AddQueryParameter("ImageTypes", ApiClient.ParameterToString(imageTypes)); // query parameter
      if (sortBy != null) request.AddQueryParameter("SortBy", ApiClient.ParameterToString(sortBy)); // query parameter
      if (isPlayed != null) request.AddQueryParameter("IsPlayed", ApiClient.ParameterToString(isPlayed)); // query parameter
      if (genres != null) request.AddQueryParameter("Genres", ApiClient.ParameterToString(genres)); // query parameter
      // Pipe delimited, unlike the comma-delimited genres above. Mixing up the delimiter sends
      // what looks to the server like one long rating value.
      if (officialRatings != null) request.AddQueryParameter("OfficialRatings", ApiClient.ParameterToString(officialRatings)); // query parameter
      if (tags != null) request.AddQueryParameter("Tags", ApiClient.ParameterToString(tags)); // query parameter
      if (excludeTags != null) request.AddQueryParameter("ExcludeTags", ApiClient.ParameterToString(excludeTags)); // query parameter
      if (years != null) request.AddQueryParameter("Years", ApiClient.ParameterToString(years)); // query parameter
      if (enableImages != null) request.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages)); // query parameter
      if (enableUserData != null) request.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData)); // query parameter
      // Applies per image type, so a value of 1 asks for at most one image of each type, not one
      // image in total.
      if (imageTypeLimit != null) request.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit)); // query parameter
      if (enableImageTypes != null) request.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes)); // query parameter
      if (person != null) request.AddQueryParameter("Person", ApiClient.ParameterToString(person)); // query parameter
      if (personIds != null) request.AddQueryParameter("PersonIds", ApiClient.ParameterToString(personIds)); // query parameter
      if (personTypes != null) request.AddQueryParameter("PersonTypes", ApiClient.ParameterToString(personTypes)); // query parameter
      if (studios != null) request.AddQueryParameter("Studios", ApiClient.ParameterToString(studios)); // query parameter
      if (studioIds != null) request.AddQueryParameter("StudioIds", ApiClient.ParameterToString(studioIds)); // query parameter
      if (artists != null) request.AddQueryParameter("Artists", ApiClient.ParameterToString(artists)); // query parameter
      if (artistIds != null) request.AddQueryParameter("ArtistIds", ApiClient.ParameterToString(artistIds)); // query parameter
      if (albums != null) request.AddQueryParameter("Albums", ApiClient.ParameterToString(albums)); // query parameter
      if (ids != null) request.AddQueryParameter("Ids", ApiClient.ParameterToString(ids)); // query parameter
      if (videoTypes != null) request.AddQueryParameter("VideoTypes", ApiClient.ParameterToString(videoTypes)); // query parameter
      if (containers != null) request.AddQueryParameter("Containers", ApiClient.ParameterToString(containers)); // query parameter
      if (audioCodecs != null) request.AddQueryParameter("AudioCodecs", ApiClient.ParameterToString(audioCodecs)); // query parameter
      if (audioLayouts != null) request.AddQueryParameter("AudioLayouts", ApiClient.ParameterToString(audioLayouts)); // query parameter
      if (videoCodecs != null) request.AddQueryParameter("VideoCodecs", ApiClient.ParameterToString(videoCodecs)); // query parameter
      if (extendedVideoTypes != null) request.AddQueryParameter("ExtendedVideoTypes", ApiClient.ParameterToString(extendedVideoTypes)); // query parameter
      if (subtitleCodecs != null) request.AddQueryParameter("SubtitleCodecs", ApiClient.ParameterToString(subtitleCodecs)); // query parameter
      if (path != null) request.AddQueryParameter("Path", ApiClient.ParameterToString(path)); // query parameter
      // Sent only as a query filter here. No user identity is attached to the request by this
      // method.
      if (userId != null) request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter
      if (minOfficialRating != null) request.AddQueryParameter("MinOfficialRating", ApiClient.ParameterToString(minOfficialRating)); // query parameter
      if (isLocked != null) request.AddQueryParameter("IsLocked", ApiClient.ParameterToString(isLocked)); // query parameter
      if (isPlaceHolder != null) request.AddQueryParameter("IsPlaceHolder", ApiClient.ParameterToString(isPlaceHolder)); // query parameter
      if (hasOfficialRating != null) request.AddQueryParameter("HasOfficialRating", ApiClient.ParameterToString(hasOfficialRating)); // query parameter
      if (groupItemsIntoCollections != null) request.AddQueryParameter("GroupItemsIntoCollections", ApiClient.ParameterToString(groupItemsIntoCollections)); // query parameter
      if (is3D != null) request.AddQueryParameter("Is3D", ApiClient.ParameterToString(is3D)); // query parameter
      if (seriesStatus != null) request.AddQueryParameter("SeriesStatus", ApiClient.ParameterToString(seriesStatus)); // query parameter
      // The three "or greater" bounds are independent names. Each is sent only when its own
      // argument is non-null, so any combination can be set.
      if (nameStartsWithOrGreater != null) request.AddQueryParameter("NameStartsWithOrGreater", ApiClient.ParameterToString(nameStartsWithOrGreater)); // query parameter
      if (artistStartsWithOrGreater != null) request.AddQueryParameter("ArtistStartsWithOrGreater", ApiClient.ParameterToString(artistStartsWithOrGreater)); // query parameter
      if (albumArtistStartsWithOrGreater != null) request.AddQueryParameter("AlbumArtistStartsWithOrGreater", ApiClient.ParameterToString(albumArtistStartsWithOrGreater)); // query parameter
      if (nameStartsWith != null) request.AddQueryParameter("NameStartsWith", ApiClient.ParameterToString(nameStartsWith)); // query parameter
      // This is the last filter added, and the request goes out immediately afterwards. The
      // request object is built fresh per call and is not reused between calls.
      if (nameLessThan != null) request.AddQueryParameter("NameLessThan", ApiClient.ParameterToString(nameLessThan)); // query parameter
      // ConfigureAwait(false) lets the continuation run without the caller's synchronization
      // context, so a caller that blocks on the returned task from a UI or request thread does not
      // deadlock. RestSharp's ExecuteAsync reports HTTP and transport failures through the
      // response's status and error properties rather than by throwing by default, so callers must
      // inspect the response. The type argument is object, so no programme shape is imposed and
      // callers interpret the body themselves.
      return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
     }

    /// <param name="userId">User Id (optional)</param>
    /// <param name="limit">Number of records to return (optional)</param>
    /// <param name="isAiring">Optional. Filter by programs that are currently airing, or not. (optional)</param>
    /// <param name="hasAired">Optional. Filter by programs that have completed airing, or not. (optional)</param>
    /// <param name="isSeries">Optional. Filter for movies. (optional)</param>
    /// <param name="isMovie">Optional. Filter for movies. (optional)</param>
    /// <param name="isNews">Optional. Filter for news. (optional)</param>
    /// <param name="isKids">Optional. Filter for children&#39;s programs. (optional)</param>
    /// <param name="isSports">Optional. Filter for sports. (optional)</param>
    /// <param name="enableImages">Optional, include image information in output (optional)</param>
    /// <param name="imageTypeLimit">Optional, the max number of images to return, per image type (optional)</param>
    /// <param name="enableImageTypes">Optional. The image types to include in the output. (optional)</param>
    /// <param name="genreIds">The genreIds.</param>
    /// <param name="fields">Optional. Specify additional fields of information to return in the output. This allows multiple, comma delimited. Options: Budget, Chapters, DateCreated, Genres, HomePageUrl, IndexOptions, MediaStreams, Overview, ParentId, Path, People, ProviderIds, PrimaryImageAspectRatio, Revenue, SortName, Studios, Taglines (optional)</param>
    /// <param name="enableUserData">Optional. include user data (optional)</param>
    public async Task<RestResponse<QueryResultBaseItemDto>> GetLivetvProgramsRecommended (string userId, int? limit, bool? isAiring, bool? hasAired, bool? isSeries, bool? isMovie, bool? isNews, bool? isKids, bool? isSports, bool? enableImages, int? imageTypeLimit, string enableImageTypes, string genreIds, string fields, bool? enableUserData)
    {
      // The same null-means-omitted rule as the listing method applies to each line below. A null
      // argument leaves its name out of the query entirely.
      var request = new RestRequest("/LiveTv/Programs/Recommended", Method.Get);
      // The user is passed purely as a query value on this endpoint. Null omits it, leaving the
      // server to decide whose recommendations to return.
      if (userId != null) request.AddQueryParameter("UserId", ApiClient.ParameterToString(userId)); // query parameter
      // Caps the number of recommended programmes returned. As in the listing method, no range
      // check is made before sending.
      if (limit != null) request.AddQueryParameter("Limit", ApiClient.ParameterToString(limit)); // query parameter
      // IsAiring and HasAired are separate three-state flags. Setting both to true sends both, and
      // this client does not reconcile the combination.
      if (isAiring != null) request.AddQueryParameter("IsAiring", ApiClient.ParameterToString(isAiring)); // query parameter
      if (hasAired != null) request.AddQueryParameter("HasAired", ApiClient.ParameterToString(hasAired)); // query parameter
      if (isSeries != null) request.AddQueryParameter("IsSeries", ApiClient.ParameterToString(isSeries)); // query parameter
      if (isMovie != null) request.AddQueryParameter("IsMovie", ApiClient.ParameterToString(isMovie)); // query parameter
      if (isNews != null) request.AddQueryParameter("IsNews", ApiClient.ParameterToString(isNews)); // query parameter
      if (isKids != null) request.AddQueryParameter("IsKids", ApiClient.ParameterToString(isKids)); // query parameter
      if (isSports != null) request.AddQueryParameter("IsSports", ApiClient.ParameterToString(isSports)); // query parameter
      if (enableImages != null) request.AddQueryParameter("EnableImages", ApiClient.ParameterToString(enableImages)); // query parameter
      // Per image type, as in the listing method, so 2 allows up to two images of each enabled
      // type.
      if (imageTypeLimit != null) request.AddQueryParameter("ImageTypeLimit", ApiClient.ParameterToString(imageTypeLimit)); // query parameter
      if (enableImageTypes != null) request.AddQueryParameter("EnableImageTypes", ApiClient.ParameterToString(enableImageTypes)); // query parameter
      // Passed as a single pre-joined string, and no delimiter is applied or checked here.
      if (genreIds != null) request.AddQueryParameter("GenreIds", ApiClient.ParameterToString(genreIds)); // query parameter
      if (fields != null) request.AddQueryParameter("Fields", ApiClient.ParameterToString(fields)); // query parameter
      if (enableUserData != null) request.AddQueryParameter("EnableUserData", ApiClient.ParameterToString(enableUserData)); // query parameter
      // Unlike the programme listing, this deserializes into QueryResultBaseItemDto. A body that
      // does not fit that shape leaves Data unset or partly filled instead of failing the call, so
      // check the response before reading Data. ConfigureAwait(false) is here for the same
      // deadlock reason as in the listing method.
      return await ApiClient.RestClient.ExecuteAsync<QueryResultBaseItemDto>(request).ConfigureAwait(false);
     }

  }
}

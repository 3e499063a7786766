using RestSharp;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    public partial class LiveTvServiceApi : IApiAccessor
    {
        /// <summary>
        /// Gets timer default values
        /// </summary>
        /// <param name="programId">Program id (optional)</param>
        /// <returns></returns>
        public async Task<RestResponse<LiveTvSeriesTimerInfoDto>> GetLivetvTimersDefaults (String programId)
        {
            var request = new RestRequest("/LiveTv/Timers/Defaults", Method.Get);

            // A null programId omits the query parameter entirely, asking for defaults not tied to
            // any program.
            if(programId != null) request.AddQueryParameter("ProgramId", ApiClient.ParameterToString(programId));
            // ConfigureAwait(false) resumes off the caller's synchronization context, so callers
            // that block on the task do not deadlock on a UI thread.
            return await ApiClient.RestClient.ExecuteAsync<LiveTvSeriesTimerInfoDto>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the tuners
        /// </summary>
        /// <returns></returns>
        public async Task<RestResponse<List<LiveTvTunerHostInfo>>> GetLivetvTunerhosts ()
        {
            var request = new RestRequest("/LiveTv/TunerHosts", Method.Get);

            return await ApiClient.RestClient.ExecuteAsync<List<LiveTvTunerHostInfo>>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the default tuner host info.
        /// </summary>
        /// <param name="type"></param>
        /// <returns>LiveTvTunerHostInfo</returns>
        public async Task<RestResponse<LiveTvTunerHostInfo>> GetLivetvTunerhostsDefaultByType (String type)
        {
            // The null check throws before any request is built, so the later "type != null" guard
            // is always true; a null type never reaches the URL template, which would otherwise
            // keep an unfilled {Type} segment.
            if (type == null) throw new ApiException("Missing required parameter 'type' when calling LiveTvServiceApi->GetLivetvTunerhostsDefaultByType");  // verify the required parameter 'type' is set

            var request = new RestRequest("/LiveTv/TunerHosts/Default/{Type}", Method.Get);
            // The name "Type" must match the {Type} placeholder in the route exactly, or RestSharp
            // leaves the segment unreplaced.
            if (type != null) request.AddParameter("Type", ApiClient.ParameterToString(type), ParameterType.UrlSegment); // path parameter

            return await ApiClient.RestClient.ExecuteAsync<LiveTvTunerHostInfo>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets a list of tuners types
        /// </summary>
        /// <returns></returns>
        public async Task<RestResponse<List<NameIdPair>>> GetLivetvTunerhostsTypes ()
        {
            var request = new RestRequest("/LiveTv/TunerHosts/Types", Method.Get);

            return await ApiClient.RestClient.ExecuteAsync<List<NameIdPair>>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Discover tuners
        /// </summary>
        /// <returns></returns>
        public async Task<RestResponse<List<LiveTvTunerHostInfo>>> GetLivetvTunersDiscvover ()
        {
            // The route segment is spelled "Discvover" and must stay byte-for-byte as the server
            // expects it; correcting the spelling here would send the request to a different path.
            var request = new RestRequest("/LiveTv/Tuners/Discvover", Method.Get);

            return await ApiClient.RestClient.ExecuteAsync<List<LiveTvTunerHostInfo>>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Requests the headers of the channel mapping options
        /// </summary>
        /// <param name="providerId">providerId</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> HeadLivetvChannelmappingoptions (String providerId)
        {
            if (providerId == null) throw new ApiException("Missing required parameter 'providerId' when calling LiveTvServiceApi->HeadLivetvChannelmappingoptions");  // verify the required parameter 'providerId' is set

            // HEAD responses carry no body, so the typed result can only be read for status and
            // headers; the object payload stays empty.
            var request = new RestRequest("/LiveTv/ChannelMappingOptions", Method.Head);

            if(providerId != null) request.AddQueryParameter("ProviderId", ApiClient.ParameterToString(providerId));
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Requests the headers of the channel mappings
        /// </summary>
        /// <param name="providerId">providerId</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> HeadLivetvChannelmappings (String providerId)
        {
            if (providerId == null) throw new ApiException("Missing required parameter 'providerId' when calling LiveTvServiceApi->HeadLivetvChannelmappings");  // verify the required parameter 'providerId' is set

            var request = new RestRequest("/LiveTv/ChannelMappings", Method.Head);

            if(providerId != null) request.AddQueryParameter("ProviderId", ApiClient.ParameterToString(providerId));
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Posts a channelmappingoptions
        /// </summary>
        /// <param name="providerId">providerId</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvChannelmappingoptions (String providerId)
        {
            if (providerId == null) throw new ApiException("Missing required parameter 'providerId' when calling LiveTvServiceApi->PostLivetvChannelmappingoptions");  // verify the required parameter 'providerId' is set

            var request = new RestRequest("/LiveTv/ChannelMappingOptions", Method.Post);

            if(providerId != null) request.AddQueryParameter("ProviderId", ApiClient.ParameterToString(providerId));
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Posts a channelmappings
        /// </summary>
        /// <param name="body">New channel mapping. Set the provider Id</param>
        /// <param name="providerId">providerId</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvChannelmappings (ApiSetChannelMapping body, String providerId)
        {
            if (body == null) throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PostLivetvChannelmappings");  // verify the required parameter 'body' is set
            if (providerId == null) throw new ApiException("Missing required parameter 'providerId' when calling LiveTvServiceApi->PostLivetvChannelmappings");  // verify the required parameter 'providerId' is set

            var request = new RestRequest("/LiveTv/ChannelMappings", Method.Post);

            // The provider id goes in the query string, separately from the JSON body, so both
            // must be set; the body alone does not carry it to the route.
            if(providerId != null) request.AddQueryParameter("ProviderId", ApiClient.ParameterToString(providerId));
            // AddJsonBody serializes the mapping as JSON; because of the null check above, this
            // branch always runs.
            if (body != null) request.AddJsonBody(body); // body parameter

            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Adds a listings provider
        /// </summary>
        /// <param name="body">New listings info</param>
        /// <returns></returns>
        public async Task<RestResponse<LiveTvListingsProviderInfo>> PostLivetvListingproviders (LiveTvListingsProviderInfo body)
        {
            // The server returns the stored provider info, so the response should be used in place
            // of the submitted body.
            if (body == null) throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PostLivetvListingproviders");  // verify the required parameter 'body' is set

            var request = new RestRequest("/LiveTv/ListingProviders", Method.Post);

            if (body != null) request.AddJsonBody(body); // body parameter

            return await ApiClient.RestClient.ExecuteAsync<LiveTvListingsProviderInfo>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes a listingproviders
        /// </summary>
        /// <param name="id">Listing provider id</param>
        /// <returns></returns>
        public async Task<RestResponse<object>> PostLivetvListingprovidersDelete (String id)
        {
            // Unlike the other calls, id is not checked; when it is null no Id query parameter is
            // added and the POST goes out without one.
            var request = new RestRequest("/LiveTv/ListingProviders/Delete", Method.Post);

            // The id travels as a query parameter even though this is a POST, so it has to stay
            // out of a body.
            if(id != null) request.AddQueryParameter("Id", ApiClient.ParameterToString(id));
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Sets a channel disabled property
        /// </summary>
        /// <param name="body">Set channel disabled</param>
        /// <param name="id">id</param>
        /// <returns></returns>
        public async Task<RestResponse<QueryResultChannelManagementInfo>> PostLivetvManageChannelsByIdDisabled (ApiSetChannelDisabled body, String id)
        {
            // Both required arguments are checked before the request exists, so a failing call
            // sends nothing to the server.
            if (body == null) throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PostLivetvManageChannelsByIdDisabled");  // verify the required parameter 'body' is set
            if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->PostLivetvManageChannelsByIdDisabled");  // verify the required parameter 'id' is set

            var request = new RestRequest("/LiveTv/Manage/Channels/{Id}/Disabled", Method.Post);
            // The name "Id" must match the {Id} placeholder in the route; a mismatch leaves the
            // literal placeholder in the URL.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // The channel is picked by the path id while the new disabled state comes from the
            // body, so the two can name different channels only if the body itself carries an id.
            if (body != null) request.AddJsonBody(body); // body parameter

            return await ApiClient.RestClient.ExecuteAsync<QueryResultChannelManagementInfo>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Sets a channel sort index property
        /// </summary>
        /// <param name="body">Set channel index</param>
        /// <param name="id">id</param>
        /// <returns>QueryResult</returns>
        public async Task<RestResponse<QueryResultChannelManagementInfo>> PostLivetvManageChannelsByIdSortindex (ApiSetChannelSortIndex body, String id)
        {
            // Both arguments are required; either one missing throws ApiException before anything
            // is sent.
            if (body == null) throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PostLivetvManageChannelsByIdSortindex");  // verify the required parameter 'body' is set
            if (id == null) throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->PostLivetvManageChannelsByIdSortindex");  // verify the required parameter 'id' is set

            var request = new RestRequest("/LiveTv/Manage/Channels/{Id}/SortIndex", Method.Post);
            // Same placeholder rule as the disabled call: "Id" must match {Id} in the route.
            if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            if (body != null) request.AddJsonBody(body); // body parameter

            return await ApiClient.RestClient.ExecuteAsync<QueryResultChannelManagementInfo>(request).ConfigureAwait(false);
        }
    }
}

using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class LiveTvServiceApi : IApiAccessor
    {
        /// <summary>
        /// Resets the specified tuner
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Task of object</returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> PostLivetvTunersByIdReset(string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
            {
                // Validation runs before any request is built, so a null id never reaches the
                // server; an empty string passes this check.
                throw new ApiException("Missing required parameter 'id' when calling LiveTvServiceApi->PostLivetvTunersByIdReset");
            }

            // The {Id} placeholder is filled by the UrlSegment parameter named "Id" below, so the
            // two names must match.
            var path = "/LiveTv/Tuners/{Id}/Reset";
            var request = new RestRequest(path, Method.Post);
            if (id != null)
                request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment, true); // path parameter

            // The response is returned without checking its status, so callers must inspect it for
            // HTTP errors.
            var response = await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);

            return response;
        }
        /// <summary>
        /// Updates the channel mapping options
        /// </summary>
        /// <param name="providerId">ChannelId, LineupId, or TunerHost id</param>
        /// <returns>Task of object</returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> PutLivetvChannelmappingoptions(string providerId)
        {
            // verify the required parameter 'providerId' is set
            if (providerId == null)
            {
                // A null providerId is rejected before the request is built.
                throw new ApiException("Missing required parameter 'providerId' when calling LiveTvServiceApi->PutLivetvChannelmappingoptions");
            }

            var path = "/LiveTv/ChannelMappingOptions";
            var request = new RestRequest(path, Method.Put);
            if (providerId != null)
                request.AddQueryParameter("ProviderId", ApiClient.ParameterToString(providerId), true);

            var response = await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);

            return response;
        }
        /// <summary>
        /// Updates the channel mappings
        /// </summary>
        /// <param name="body">New channel mapping</param>
        /// <param name="providerId">Provider channel Id</param>
        /// <returns>Task of object</returns>
        public async System.Threading.Tasks.Task<RestResponse<object>> PutLivetvChannelmappings(ApiSetChannelMapping body, string providerId)
        {
            // verify the required parameter 'body' is set
            if (body == null)
            {
                // body is checked before providerId, so when both are null the message names
                // 'body'.
                throw new ApiException("Missing required parameter 'body' when calling LiveTvServiceApi->PutLivetvChannelmappings");
            }

            // verify the required parameter 'providerId' is set
            if (providerId == null)
            {
                throw new ApiException("Missing required parameter 'providerId' when calling LiveTvServiceApi->PutLivetvChannelmappings");
            }

            var path = "/LiveTv/ChannelMappings";
            var request = new RestRequest(path, Method.Put);
            if (providerId != null)
                request.AddQueryParameter("ProviderId", ApiClient.ParameterToString(providerId), true);
            // body is serialized as the JSON request body, while providerId goes in the query
            // string.
            if (body != null)
                request.AddJsonBody(body);

            var response = await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);

            return response;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class FeatureServiceApi : IApiAccessor
    {
        /// <summary>
        /// GetBasePath and GetFeatures both dereference this client, so it must be non-null.
        /// </summary>
        public FeatureServiceApi(ApiClient.Client.ApiClient apiClient)
        {
            ApiClient = apiClient;
        }

        /// <summary>
        /// Gets base path for this API instance
        /// </summary>
        /// <returns>Base URL</returns>
        public string GetBasePath()
        {
            // Returns null rather than throwing when the client has no base URL.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        /// <summary>
        /// Gets the ApiClient
        /// </summary>
        public ApiClient.Client.ApiClient ApiClient { get; }

        /// <summary>
        /// Gets the features 
        /// </summary>
        /// <remarks>
        /// Gets the features 
        /// </remarks>
        public async Task<RestResponse<List<FeatureInfo>>> GetFeatures()
        {
            RestRequest request = new RestRequest("/Features", Method.Get);
            // ConfigureAwait(false) lets the continuation run off the caller's synchronization
            // context.
            return await ApiClient.RestClient.ExecuteAsync<List<FeatureInfo>>(request).ConfigureAwait(false);
        }
    }
}

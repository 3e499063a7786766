using System;
using System.Threading.Tasks;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;
using Method = RestSharp.Method;
using RestSharp;

namespace Emby.ApiClient.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public class ItemRefreshServiceApi : IApiAccessor
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ItemRefreshServiceApi"/> class
    /// using Configuration object
    /// </summary>
    /// <param name="apiClient">An instance of ApiClient</param>
    /// <returns></returns>
    public ItemRefreshServiceApi(ApiClient.Client.ApiClient apiClient)
    {
        ApiClient = apiClient;
    }
    /// <summary>
    /// Gets the base path of the API client.
    /// </summary>
    /// <value>The base path</value>
    public String GetBasePath()
    {
        // BaseUrl may be unset; the null-conditional then returns null instead of throwing.
        return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
    }
                   
    /// <summary>
    /// Gets the API client.
    /// </summary>
    /// <value>An instance of the ApiClient</value>
    public ApiClient.Client.ApiClient ApiClient {get;}
        
    /// <summary>
    /// Refreshes the metadata and images of an item.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="recursive"></param>
    /// <param name="id"></param>
    /// <param name="metadataRefreshMode"></param>
    /// <param name="imageRefreshMode"></param>
    /// <param name="replaceAllMetadata"></param>
    /// <param name="replaceAllImages"></param>
    /// <returns></returns>
    public async Task<RestResponse<object>> PostItemsByIdRefresh (bool? recursive, string id, MetadataRefreshMode metadataRefreshMode, MetadataRefreshMode imageRefreshMode, bool? replaceAllMetadata, bool? replaceAllImages)
    {
            
        // verify the required parameter 'id' is set
        if (id == null) throw new ApiException("Missing required parameter 'id' when calling ItemRefreshServiceApi->PostItemsByIdRefresh");
            
        RestRequest request = new RestRequest("/Items/{Id}/Refresh", Method.Post);
        // The "Id" name must match the {Id} placeholder in the path template above.
        if (id != null) request.AddParameter("Id", ApiClient.ParameterToString(id), ParameterType.UrlSegment);
        // A null flag leaves the parameter out of the query entirely rather than sending a value.
        if (recursive != null) request.AddQueryParameter("Recursive", ApiClient.ParameterToString(recursive));
        // Both refresh modes are always sent, and both use the MetadataRefreshMode type.
        request.AddQueryParameter("MetadataRefreshMode", ApiClient.ParameterToString(metadataRefreshMode));
        request.AddQueryParameter("ImageRefreshMode", ApiClient.ParameterToString(imageRefreshMode));
        if (replaceAllMetadata != null) request.AddQueryParameter("ReplaceAllMetadata", ApiClient.ParameterToString(replaceAllMetadata));
        if (replaceAllImages != null) request.AddQueryParameter("ReplaceAllImages", ApiClient.ParameterToString(replaceAllImages));

        // ConfigureAwait(false) lets the continuation run without the caller's synchronization
        // context. The response is returned without checking its status, so callers must check it
        // themselves.
        return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
    }
        

}

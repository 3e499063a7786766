using System.Threading.Tasks;
using System;
using RestSharp;

using Emby.ApiClient.Client;
using Emby.ApiClient.Model;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class LibraryStructureServiceApi : Client.IApiAccessor
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LibraryStructureServiceApi"/> class
        /// using Api client
        /// </summary>
        /// <param name="apiClient">an instance of ApiClient</param>
        public LibraryStructureServiceApi(Client.ApiClient apiClient)
        {
            // The client is stored as given; every request in this class goes through its
            // RestClient, so its base URL and authentication apply to all calls.
            ApiClient = apiClient;
        }
        #endregion

        #region Properties

        public string GetBasePath()
        {
            // Returns null when the RestClient has no base URL set, rather than throwing.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        /// <summary>
        /// Gets the API client.
        /// </summary>
        /// <value>The API client</value>
        public Client.ApiClient ApiClient { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Removes a virtual folder Requires authentication as administrator.
        /// </summary>

        public async Task<RestResponse<object>> DeleteLibraryVirtualfolders()
        {
	        // This DELETE sends no body or query parameters, so nothing tells the server which
	        // folder to remove; the POST to /Library/VirtualFolders/Delete is the variant that
	        // carries a LibraryRemoveVirtualFolder body.
	        var path = "/Library/VirtualFolders";
            var method = Method.Delete;

	        
	        var request = new RestRequest(path, method);

	        // ConfigureAwait(false) keeps the continuation off the caller's synchronization
	        // context, so a UI thread blocking on this task does not deadlock.
	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Removes a media path Requires authentication as administrator.
        /// </summary>

        public async Task<RestResponse<object>> DeleteLibraryVirtualfoldersPaths()
        {
	        // Like the folder DELETE above, this request carries no identifying data;
	        // PostLibraryVirtualfoldersPathsDelete is the form that sends a LibraryRemoveMediaPath
	        // body.
	        var path = "/Library/VirtualFolders/Paths";
            var method = Method.Delete;

	        
	        var request = new RestRequest(path, method);

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Gets all virtual folders 
        /// </summary>
        /// <param name="startIndex"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        public async Task<RestResponse<QueryResultVirtualFolderInfo>> GetLibraryVirtualfoldersQuery(int? startIndex, int? limit)
        {
	        var path = "/Library/VirtualFolders/Query";
            var method = Method.Get;

	        
	        var request = new RestRequest(path, method);
             // Null means the parameter is left off entirely, so the server applies its own
             // default start; zero is sent as "0" and is not treated as absent.
             if(startIndex != null) request.AddQueryParameter("StartIndex", this.ApiClient.ParameterToString(startIndex), true); 
             // Same rule as StartIndex: a null limit omits the parameter rather than sending zero,
             // so no page size is requested.
             if(limit != null) request.AddQueryParameter("Limit", this.ApiClient.ParameterToString(limit), true); 

	        // The typed result is deserialized by RestSharp; on a failed call the returned
	        // response carries the status and error instead of an exception, so callers must check
	        // it.
	        var response = await this.ApiClient.RestClient.ExecuteAsync<QueryResultVirtualFolderInfo>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Adds a virtual folder Requires authentication as administrator.
        /// </summary>
        /// <param name="body">LibraryAddVirtualFolder</param>
        public async Task<RestResponse<object>> PostLibraryVirtualfolders(LibraryAddVirtualFolder body)
        {
             // verify the required parameter 'body' is set
             if (body == null) throw new ApiException("Missing required parameter 'body' when calling LibraryStructureServiceApi->PostLibraryVirtualfolders");

	        var path = "/Library/VirtualFolders";
            var method = Method.Post;

	        
	        var request = new RestRequest(path, method);
	        // The null test here can never be false, because a null body has already thrown
	        // ApiException above; the body is serialized as JSON.
	        if (body != null) request.AddJsonBody(body); // http body (model) parameter

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Removes a virtual folder Requires authentication as administrator.
        /// </summary>
        /// <param name="body">LibraryRemoveVirtualFolder</param>
        public async Task<RestResponse<object>> PostLibraryVirtualfoldersDelete(LibraryRemoveVirtualFolder body)
        {
             // verify the required parameter 'body' is set
             if (body == null) throw new ApiException("Missing required parameter 'body' when calling LibraryStructureServiceApi->PostLibraryVirtualfoldersDelete");

	        var path = "/Library/VirtualFolders/Delete";
            var method = Method.Post;

	        
	        var request = new RestRequest(path, method);
	        // Deletion goes through POST to a distinct path so the folder to remove can travel in
	        // a JSON body.
	        if (body != null) request.AddJsonBody(body); // http body (model) parameter

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Updates library options Requires authentication as administrator.
        /// </summary>
        /// <param name="body">LibraryUpdateLibraryOptions</param>
        public async Task<RestResponse<object>> PostLibraryVirtualfoldersLibraryoptions(LibraryUpdateLibraryOptions body)
        {
             // verify the required parameter 'body' is set
             if (body == null) throw new ApiException("Missing required parameter 'body' when calling LibraryStructureServiceApi->PostLibraryVirtualfoldersLibraryoptions");

	        var path = "/Library/VirtualFolders/LibraryOptions";
            var method = Method.Post;

	        
	        var request = new RestRequest(path, method);
	        if (body != null) request.AddJsonBody(body); // http body (model) parameter

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Renames a virtual folder Requires authentication as administrator.
        /// </summary>
        /// <param name="body">LibraryRenameVirtualFolder</param>
        public async Task<RestResponse<object>> PostLibraryVirtualfoldersName(LibraryRenameVirtualFolder body)
        {
             // verify the required parameter 'body' is set
             if (body == null) throw new ApiException("Missing required parameter 'body' when calling LibraryStructureServiceApi->PostLibraryVirtualfoldersName");

	        var path = "/Library/VirtualFolders/Name";
            var method = Method.Post;

	        
	        var request = new RestRequest(path, method);
	        if (body != null) request.AddJsonBody(body); // http body (model) parameter

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Adds a media path to a library, or a metadata path(for People, Genres and Studios metadata types) Requires authentication as administrator.
        /// </summary>
        /// <param name="body">LibraryAddMediaPath</param>
        public async Task<RestResponse<object>> PostLibraryVirtualfoldersPaths(LibraryAddMediaPath body)
        {
             // verify the required parameter 'body' is set
             if (body == null) throw new ApiException("Missing required parameter 'body' when calling LibraryStructureServiceApi->PostLibraryVirtualfoldersPaths");

	        var path = "/Library/VirtualFolders/Paths";
            var method = Method.Post;

	        
	        var request = new RestRequest(path, method);
	        // Adding a path and removing or updating one share the Paths route and differ only by
	        // the trailing Delete or Update segment and the body type.
	        if (body != null) request.AddJsonBody(body); // http body (model) parameter

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Removes a media path Requires authentication as administrator.
        /// </summary>
        /// <param name="body">LibraryRemoveMediaPath</param>
        public async Task<RestResponse<object>> PostLibraryVirtualfoldersPathsDelete(LibraryRemoveMediaPath body)
        {
             // verify the required parameter 'body' is set
             if (body == null) throw new ApiException("Missing required parameter 'body' when calling LibraryStructureServiceApi->PostLibraryVirtualfoldersPathsDelete");

	        var path = "/Library/VirtualFolders/Paths/Delete";
            var method = Method.Post;

	        
	        var request = new RestRequest(path, method);
	        if (body != null) request.AddJsonBody(body); // http body (model) parameter

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Updates a media path Requires authentication as administrator.
        /// </summary>
        /// <param name="body">LibraryUpdateMediaPath</param>
        public async Task<RestResponse<object>> PostLibraryVirtualfoldersPathsUpdate(LibraryUpdateMediaPath body)
        {
             // verify the required parameter 'body' is set
             if (body == null) throw new ApiException("Missing required parameter 'body' when calling LibraryStructureServiceApi->PostLibraryVirtualfoldersPathsUpdate");

	        var path = "/Library/VirtualFolders/Paths/Update";
            var method = Method.Post;

	        
	        var request = new RestRequest(path, method);
	        if (body != null) request.AddJsonBody(body); // http body (model) parameter

	        var response = await this.ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
            return response;
        }
        #endregion
    }
}

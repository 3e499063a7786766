using System;
using System.Collections.Generic;
using Emby.ApiClient.Client;
using Emby.ApiClient.Model;
using RestSharp;

namespace Emby.ApiClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class ScheduledTaskServiceApi : IApiAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScheduledTaskServiceApi"/> class
        /// </summary>
        /// <param name="apiClient"> an instance of ApiClient</param>
        public ScheduledTaskServiceApi(Client.ApiClient apiClient)
        {
            // Stored as given, and every call in this class sends its request through this
            // client's RestClient.
            this.ApiClient = apiClient;
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Returns null when the shared RestClient has no base URL configured.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        public Client.ApiClient ApiClient { get; }

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        public async System.Threading.Tasks.Task<RestResponse<Object>> DeleteScheduledtasksRunningById(String id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling ScheduledTaskServiceApi->DeleteScheduledtasksRunningById");

            // The "Id" parameter name must match the {Id} token in the path, or the segment is
            // never filled. ApiException is raised here only for a null id. The outcome of the
            // request itself comes back in the returned response.
            var request = new RestRequest("/ScheduledTasks/Running/{Id}", Method.Delete);

            if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<Object>(request).ConfigureAwait(false);
        }

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="isHidden"> (optional)</param>
        /// <param name="isEnabled"> (optional)</param>
        public async System.Threading.Tasks.Task<RestResponse<List<TaskInfo>>> GetScheduledtasks(bool? isHidden, bool? isEnabled)
        {

            var request = new RestRequest("/ScheduledTasks", Method.Get);

            // A null filter leaves the query key out entirely rather than sending an empty value.
            // With both filters null the request is a plain GET /ScheduledTasks, and with isHidden
            // false only that key is added.
            if (isHidden != null) request.AddQueryParameter("IsHidden", this.ApiClient.ParameterToString(isHidden)); // query parameter
            if (isEnabled != null) request.AddQueryParameter("IsEnabled", this.ApiClient.ParameterToString(isEnabled)); // query parameter

            // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<List<TaskInfo>>(request).ConfigureAwait(false);
        }

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        public async System.Threading.Tasks.Task<RestResponse<TaskInfo>> GetScheduledtasksById(String id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling ScheduledTaskServiceApi->GetScheduledtasksById");

            var request = new RestRequest("/ScheduledTasks/{Id}", Method.Get);

            if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<TaskInfo>(request).ConfigureAwait(false);
        }

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="id"></param>
        public async System.Threading.Tasks.Task<RestResponse<Object>> PostScheduledtasksByIdTriggers(List<TaskTriggerInfo> body, String id)
        {
            // verify the required parameter 'body' is set
            if (body == null)
                throw new ApiException("Missing required parameter 'body' when calling ScheduledTaskServiceApi->PostScheduledtasksByIdTriggers");
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling ScheduledTaskServiceApi->PostScheduledtasksByIdTriggers");

            // The id goes in the path and the trigger list goes in the body, and both are required
            // before the request is built.
            var request = new RestRequest("/ScheduledTasks/{Id}/Triggers", Method.Post);

            if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter
            // An empty list passes the null check and is sent as the JSON body [].
            if (body != null)
                request.AddJsonBody(body);

            // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<Object>(request).ConfigureAwait(false);
        }

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        public async System.Threading.Tasks.Task<RestResponse<Object>> PostScheduledtasksRunningById(String id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling ScheduledTaskServiceApi->PostScheduledtasksRunningById");

            // Same path as the DELETE call above. Only the HTTP method tells the server which
            // action is meant, so do not change the method without changing the path.
            var request = new RestRequest("/ScheduledTasks/Running/{Id}", Method.Post);

            if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<Object>(request).ConfigureAwait(false);
        }

        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        public async System.Threading.Tasks.Task<RestResponse<Object>> PostScheduledtasksRunningByIdDelete(String id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException("Missing required parameter 'id' when calling ScheduledTaskServiceApi->PostScheduledtasksRunningByIdDelete");

            // Targets the running task with POST and a trailing /Delete segment, rather than a
            // DELETE request on /ScheduledTasks/Running/{Id}.
            var request = new RestRequest("/ScheduledTasks/Running/{Id}/Delete", Method.Post);

            if (id != null) request.AddParameter("Id", this.ApiClient.ParameterToString(id), ParameterType.UrlSegment); // path parameter

            // make the HTTP request
            return await this.ApiClient.RestClient.ExecuteAsync<Object>(request).ConfigureAwait(false);
        }


    }
}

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
    public class BrandingServiceApi : IApiAccessor
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BrandingServiceApi"/> class
        /// using an ApiClient object
        /// </summary>
        /// <param name="apiClient">an instance of ApiClient</param>
        public BrandingServiceApi(Client.ApiClient apiClient)
        {
            // Not null-checked; a null client fails only when an operation is called.
            this.ApiClient = apiClient; 
        }

        #endregion



        #region Public helpers


        ///<summary>
        /// Gets the base path.
        /// </summary>
        /// <returns>Base path</returns>
        public String GetBasePath()
        {
            
            // Returns null rather than throwing when the REST client has no base URL configured.
            return this.ApiClient.RestClient.Options.BaseUrl?.ToString();
        }

        #endregion
        ///<summary>
        /// Gets the instance of the APIClient
        /// </summary>
        /// <value>The API client.</value>              
        public Client.ApiClient ApiClient {get;} 
        #region Operations














        /// <summary>
        /// Gets a branding configuration
        /// </summary>
        /// <returns>BrandingOptions</returns>            
        public async Task<RestResponse<BrandingBrandingOptions>> GetBrandingConfiguration()
        {
            var request = new RestRequest("/Branding/Configuration", Method.Get);




            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context, so callers that block on this task do not deadlock.
            return await ApiClient.RestClient.ExecuteAsync<BrandingBrandingOptions>(request).ConfigureAwait(false);
        }
       
        /// <summary>
        ///  Gets the css
        /// </summary>
        public async Task<RestResponse<object>> GetBrandingCss()
        {
            var request = new RestRequest("/Branding/Css", Method.Get);




            // The body is typed as object, so the stylesheet text is read from the response
            // Content.
            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
       
        /// <summary>
        ///  Gets the css
        /// </summary>
        public async Task<RestResponse<object>> GetBrandingCssCss()
        {
            // The route ends in .css; the response is handled exactly as in GetBrandingCss.
            var request = new RestRequest("/Branding/Css.css", Method.Get);




            return await ApiClient.RestClient.ExecuteAsync<object>(request).ConfigureAwait(false);
        }
       
        #endregion
    }
}

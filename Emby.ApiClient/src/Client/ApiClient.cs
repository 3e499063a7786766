using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using RestSharp;
using RestSharp.Serializers.Json;

namespace Emby.ApiClient.Client
{
    /// <summary>
    /// Holds the RestClient that every *ServiceApi class sends its requests through, and renders
    /// the values of path and query parameters.
    /// </summary>
    public class ApiClient
    {
        public ApiClient(string basePath) : this(new Configuration { BasePath = basePath })
        {
        }

        public ApiClient(Configuration configuration)
        {
            Configuration = configuration;

            // Bodies go out with the server's property names; enums go out and come back by name.
            var jsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web) { PropertyNamingPolicy = null };
            jsonOptions.Converters.Add(new JsonStringEnumConverter());

            RestClient = new RestClient(new RestClientOptions(configuration.BasePath),
                configureSerialization: s => s.UseSystemTextJson(jsonOptions));

            foreach (var header in configuration.DefaultHeaders)
            {
                RestClient.AddDefaultHeader(header.Key, header.Value);
            }
        }

        public Configuration Configuration { get; }

        public RestClient RestClient { get; }

        /// <summary>
        /// Invariant-culture text, enum names, and bools as true/false.
        /// </summary>
        public string ParameterToString(object obj)
        {
            if (obj is bool b)
            {
                return b ? "true" : "false";
            }

            return Convert.ToString(obj, CultureInfo.InvariantCulture);
        }
    }
}

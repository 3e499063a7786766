/*
 * Builds an API client on the shared server's address, signed in through the token header, and
 * calls generated client methods by name through reflection.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Emby.ApiClient.Client;
using RestSharp;
using Tests.Common;

namespace Tests.EmbyApiClientApi
{
    /// <summary>Calls the client's many-argument methods with the arguments named in an anonymous object; the rest are null.</summary>
    public static class Named
    {
        public static ApiClient Client(ServerFixture server, string token = ServerFixture.AdminToken)
        {
            var configuration = new Configuration { BasePath = server.BaseUrl };
            configuration.DefaultHeaders[MediaBrowser.ServerCore.HttpServer.TokenHeader] = token;
            return new ApiClient(configuration);
        }

        public static Task<RestResponse<T>> Call<T>(this IApiAccessor api, string method, object args = null)
        {
            // Every named property must match a parameter name exactly or an ArgumentException is
            // thrown; parameters left out are passed null, and the cast fails if the method
            // returns another task type.
            var m = api.GetType().GetMethod(method);
            var given = (args?.GetType().GetProperties() ?? Array.Empty<System.Reflection.PropertyInfo>()).ToDictionary(p => p.Name, p => p.GetValue(args));
            var names = m.GetParameters().Select(p => p.Name).ToArray();
            var unknown = given.Keys.Except(names).ToArray();
            if (unknown.Length != 0)
            {
                throw new ArgumentException(method + " has no parameter " + string.Join(", ", unknown));
            }

            return (Task<RestResponse<T>>)m.Invoke(api, names.Select(n => given.TryGetValue(n, out var v) ? v : null).ToArray());
        }
    }
}

/*
 * Adds two extension helpers on ServerFixture for the API tests. Names reads an answer through
 * GetJson, which asserts a success status first, and Post sends a JSON body and gives back only
 * the status code. Both use the admin token unless another is passed.
 */
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Tests.Common;

namespace Tests.Api
{
    public static class Api
    {
        public const string ViewerId = "0c1f1b4e9d6a4a55a1a2c7c2b0d9e002";

        /// <summary>The names of the items of a list or QueryResult answer.</summary>
        public static async Task<string[]> Names(this ServerFixture server, string url, string token = ServerFixture.AdminToken)
        {
            var json = await server.GetJson(url, token);
            // A bare JSON array is used as it is; any other answer must carry an Items property,
            // or GetProperty throws.
            var items = json.ValueKind == System.Text.Json.JsonValueKind.Array ? json : json.GetProperty("Items");
            return items.EnumerateArray().Select(i => i.GetProperty("Name").GetString()).ToArray();
        }

        public static async Task<HttpStatusCode> Post(this ServerFixture server, string url, object body, string token = ServerFixture.AdminToken)
        {
            using var response = await server.Client(token).PostAsJsonAsync(url, body);
            return response.StatusCode;
        }
    }
}

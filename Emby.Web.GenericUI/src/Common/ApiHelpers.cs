/*
 * Helpers for the web layer. They build plain-text error results, either from a message and status
 * code or from an HTTP response, shorten text and serialize objects to JSON.
 */
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.Services;
using System.Net;
using System.Net.Http;

namespace Emby.Web.GenericUI.Common
{
    internal static class ApiHelpers
    {
        internal static IHttpResult GetErrorResponse(string statusMessage, HttpStatusCode statusCode)
        {
            return new HttpErrorResult(statusMessage, statusCode);
        }
        
        internal static IHttpResult GetErrorResponse(this HttpResponseMessage responseMessage)
        {
            // The reason phrase and the WWW-Authenticate header are joined by a space and trimmed,
            // so an empty header leaves only the phrase.
            return new HttpErrorResult($"{responseMessage.ReasonPhrase} {responseMessage.Headers.WwwAuthenticate}".Trim(), responseMessage.StatusCode);
        }

        internal static string Ellipsis(this string text, int maxLength)
        {
            if (string.IsNullOrWhiteSpace(text) || text.Length < maxLength)
                return text;

            // For example, maxLength 5 on "abcdefgh" gives "abcde...".
            return $"{text.Substring(0, maxLength)}...";
        }

        internal static string SerializeToJson(this object obj, IJsonSerializer jsonSerializer)
        {
            if (obj == null)
                return null;

            var requestJson = jsonSerializer.SerializeToString(obj);
            return requestJson;
        }
    }
}

using System;

namespace Emby.ApiClient.Client
{
    /// <summary>
    /// Thrown before a request is sent, when a required argument is missing.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message) : base(message)
        {
        }
    }
}

// Stand-in for the server core: an HTTP request that failed, with the status the server answered.
using System;
using System.Net;

namespace MediaBrowser.Model.Net
{
    public class HttpException : Exception
    {
        public HttpException(string message)
            : base(message)
        {
        }

        public HttpStatusCode? StatusCode { get; set; }

        /// <summary>Set when the request got no answer in time.</summary>
        public bool IsTimedOut { get; set; }
    }
}

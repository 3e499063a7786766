// Stand-in for the server core: the request that the HTTP server hands to services.
using System;
using System.Collections.Specialized;
using System.Net;
using System.Threading;
using MediaBrowser.Model.Services;
using Microsoft.AspNetCore.Http;

namespace MediaBrowser.ServerCore
{
    public class HttpRequestInfo : IRequest
    {
        private readonly HttpContext _context;

        public HttpRequestInfo(HttpContext context)
        {
            _context = context;
        }

        public CancellationToken CancellationToken => _context.RequestAborted;

        public bool IsLocal => _context.Connection.RemoteIpAddress == null || IPAddress.IsLoopback(_context.Connection.RemoteIpAddress);

        public string PathInfo => _context.Request.Path.Value;

        public string RawUrl => _context.Request.Path.Value + _context.Request.QueryString.Value;

        public string RemoteIp => _context.Connection.RemoteIpAddress?.ToString();

        public NameValueCollection Headers
        {
            get
            {
                var headers = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
                foreach (var header in _context.Request.Headers)
                {
                    headers.Add(header.Key, header.Value.ToString());
                }

                return headers;
            }
        }
    }
}

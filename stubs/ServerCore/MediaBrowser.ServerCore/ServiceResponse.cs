// Stand-in for the server core: the response that a stream writer writes to.
using System.IO.Pipelines;
using MediaBrowser.Model.Services;
using Microsoft.AspNetCore.Http;

namespace MediaBrowser.ServerCore
{
    public class ServiceResponse : IResponse
    {
        private readonly HttpResponse _response;

        public ServiceResponse(HttpResponse response)
        {
            _response = response;
        }

        public PipeWriter OutputWriter => _response.BodyWriter;
    }
}

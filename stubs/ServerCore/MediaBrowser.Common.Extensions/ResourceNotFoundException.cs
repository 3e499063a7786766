// Stand-in for the server core: a requested resource does not exist; the HTTP server answers 404.
using System;

namespace MediaBrowser.Common.Extensions
{
    public class ResourceNotFoundException : Exception
    {
        public ResourceNotFoundException(ResourceExceptionType type, string id)
            : base(type + " not found: " + id)
        {
            Type = type;
            Id = id;
        }

        public ResourceNotFoundException()
            : base("Resource not found")
        {
        }

        public ResourceNotFoundException(string message)
            : base(message)
        {
        }

        public ResourceExceptionType Type { get; }

        public string Id { get; }
    }
}

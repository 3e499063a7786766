// Stand-in for the server core: a remote server that did not answer.
using System;

namespace MediaBrowser.Common.Net
{
    public class RemoteServiceUnavailableException : Exception
    {
        public RemoteServiceUnavailableException()
            : base("The remote service is unavailable")
        {
        }
    }
}

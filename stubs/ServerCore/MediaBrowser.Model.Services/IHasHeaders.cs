// Stand-in for the server core: a result that adds response headers.
using System.Collections.Generic;

namespace MediaBrowser.Model.Services
{
    public interface IHasHeaders
    {
        IDictionary<string, string> Headers { get; }
    }
}

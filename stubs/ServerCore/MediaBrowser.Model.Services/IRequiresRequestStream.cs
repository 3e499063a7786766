// Stand-in for the server core: a request class that gets the raw request body instead of a bound one.
using System.IO;

namespace MediaBrowser.Model.Services
{
    public interface IRequiresRequestStream
    {
        Stream RequestStream { get; set; }
    }
}

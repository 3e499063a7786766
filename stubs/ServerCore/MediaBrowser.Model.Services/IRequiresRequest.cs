// Stand-in for the server core: a service that the HTTP server hands the current request.
namespace MediaBrowser.Model.Services
{
    public interface IRequiresRequest
    {
        IRequest Request { get; set; }
    }
}

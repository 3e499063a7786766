// Stand-in for the server core: the common fields of the requests that list names (studios, genres...).
namespace MediaBrowser.Controller.Api
{
    public class GetItemsByName : BaseItemsRequest
    {
    }
}

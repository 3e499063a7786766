// Stand-in for the server core: the rank of a provider among others (lower first).
namespace MediaBrowser.Controller.Providers
{
    public interface IHasOrder
    {
        int Order { get; }
    }
}
